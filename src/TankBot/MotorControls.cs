using System;
namespace TankBot
{
	public class MotorControls
	{
        public static byte[] GeneratePWMStruct(byte M0Value, byte M1Value)
        {//Converts from centred 127 to advanced serial start bytes


            byte[] PWMValue = new byte[4];

            // Example: M0 of 100 gives 140, 27 and 200 gives 142, 73. The magnitude stays within 0
            // to 128.
            if (M0Value < 128) { PWMValue[0] = 140; PWMValue[1] = Convert.ToByte(127 - M0Value); }
            else { PWMValue[0] = 142; PWMValue[1] = Convert.ToByte(M0Value - 127); }   // Reverse
            
            //If M1 value is positive then forwards, else backwards;
            if (M1Value < 128) { PWMValue[2] = 136; PWMValue[3] = Convert.ToByte(127 - M1Value); }
            else { PWMValue[2] = 138; PWMValue[3] = Convert.ToByte(M1Value - 127); }

            return PWMValue;
        }
	}
}
