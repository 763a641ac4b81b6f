/*
 * Drives the tank from phone tilt: pitch and roll are clamped to ±25, pitch sets a common speed
 * around 127 and roll sets a left/right difference, and the two bytes are sent over Bluetooth.
 */
using System;

namespace Bluetooth
{
	class Controls
	{
		public static short[] GetAccelerometerInput()
		{
			SamsungMobileSdk.MyOrientation.Vector inputvector = Sensors.Sensors.GetOrientation();
			short rollvalue;
			short pitchvalue;

			if(inputvector.pitch>25) pitchvalue = 25;
			else if(inputvector.pitch < -25) pitchvalue = -25;
			else pitchvalue = inputvector.pitch;

			if(inputvector.roll>25) rollvalue = 25;
			else if(inputvector.roll < -25) rollvalue = -25;
			else rollvalue = inputvector.roll;
	
			short[] output = {pitchvalue, rollvalue};
			return output;
		}
		//Write accelerometer output direct to motors
		public static void AccelerometertoMotors()
		{
			short[] accelerometerData = GetAccelerometerInput();

			short forward = accelerometerData[0];
			short turn = accelerometerData[1];
			int error;
			if(forward>0)
			{
				// Integer division raises the turn gain as tilt nears level: forward 25 gives
				// turn×1, 13 gives turn×3, and 0 (else branch, -25/-6 = 4) gives turn×5.
				error = turn*(1+(25-forward)/6);
			}
			else
			{
				error = turn*(1+(-25-forward)/-6);
			}

			int left = forward*4+127+error;
			int right = forward*4+127-error;

			if(left>255) left = 255;
			else if(left<0) left = 0;
			else if(right>255) right = 255;
			else if(right<0) right = 0;

			byte left2 = Convert.ToByte(left);
			byte right2 = Convert.ToByte(right);

			Bluetooth.BluetoothFunctions.MotorMove(left2, right2);
		}
	}
}
