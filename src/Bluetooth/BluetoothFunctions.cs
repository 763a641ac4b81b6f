/*
 * Drives one shared serial port that links this program to the robot's controllers. Three connect
 * methods each set a baud rate and the port name and then open the port. The other methods write
 * command bytes to it or read replies from it. Servo positions and speeds are split into 4-byte
 * commands: a command byte, a channel, the value's low 7 bits, then the bits above them. Leg
 * channels come from a six-entry table, and head and tail channels are fixed. A connect method
 * must open the port before any writer or reader is used, and a later connect call on an open port
 * returns true without reopening it.
 */
using System;
using System.IO.Ports;
using Hexapod;
using Bramevel._0;

namespace Bluetooth
{
    class BluetoothFunctions
    {
        /// <summary>
        /// Every method here uses this one port. It keeps the library's default settings until a
        /// connect method configures it and opens it.
        /// </summary>
        static System.IO.Ports.SerialPort BTLink = new System.IO.Ports.SerialPort();

        /// <summary>
        /// Sets 4800 baud on COM6, opens the port, writes the single byte 170 and plays the
        /// "Connected" voice. Returns true if the port was already open or all of those steps
        /// succeeded, and false if any of them threw.
        /// </summary>
        public static bool ConnectQIK()
        {
            // PortName cannot be set on an open port, so on an open port that assignment throws
            // and the empty catch absorbs it. The baud rate assigned just before it has still been
            // applied to the open port, and the IsOpen check below then returns true.
            try
            {
                BTLink.BaudRate = 4800;
                BTLink.PortName = "COM6";
            }
            catch
            {
            }
            byte[] txbuffer;
            bool returnvalue;
            txbuffer = new byte[1] { 170 };
            if (!BTLink.IsOpen)
            {

                try
                {
                    BTLink.Open();

                    txbuffer[0] = 170;
                    BTLink.Write(txbuffer, 0, 1);
                    // The voice plays only after the open and the write have both succeeded. A
                    // failure in either one skips the voice and yields false.
                    Sound.PlayVoice("Connected");
                    returnvalue = true;
                }
                catch (Exception)
                {
                    returnvalue = false;
                }
            }
            else
            {
                return true;
            }
            return returnvalue;
        }

        /// <summary>
        /// Sends all speeds (legs, head, tail) and then all positions as one run of writes. Returns
        /// false only when an exception escapes one of the six writers.
        /// </summary>
        public static bool WriteServoPositionsandSpeeds(ServoArray goalpositions, ServoArray speeds)
        {
            try
            {
                // Speeds go out before positions, so in the byte stream each channel's speed
                // command comes before its new target.
                Writetoservospeeds(speeds);
                Writetoheadservosspeeds(speeds.Head);
                Writetotailservosspeeds(speeds.Tail);

                Writetoservo(goalpositions);
                Writetoheadservos(goalpositions.Head);
                Writetotailservos(goalpositions.Tail);
                return true;
            }
            catch
            {
                // Only the two leg writers let a failed write escape. The head and tail writers
                // catch their own failures, so a failed head or tail write still returns true.
                return false;
            }
        }
        /// <summary>
        /// Follows the same sequence as ConnectQIK, but at 115200 baud and with a 100 ms
        /// ReadTimeout. That timeout bounds how long GetRange, GetMaestroInput and IsMaestroMoving
        /// wait for a reply.
        /// </summary>
        public static bool ConnectMaestro()
        {
            try
            {
                BTLink.BaudRate = 115200;
                BTLink.PortName = "COM6";
                // This assignment is skipped when the port is already open, because the PortName
                // assignment above throws first. The timeout in force at that point stays
                // unchanged.
                BTLink.ReadTimeout = 100;
            }
            catch
            {
            }
            byte[] txbuffer;
            bool returnvalue;
            txbuffer = new byte[1] { 170 };
            if (!BTLink.IsOpen)
            {

                try
                {
                    BTLink.Open();

                    txbuffer[0] = 170;
                    BTLink.Write(txbuffer, 0, 1);
                    Sound.PlayVoice("Connected");
                    returnvalue = true;
                }
                catch (Exception)
                {
                    returnvalue = false;
                }
            }
            else
            {
                return true;
            }
            return returnvalue;
        }
        /// <summary>
        /// Closes the shared port. IsOpen is then false, so the next connect call takes the open
        /// path instead of returning true at once.
        /// </summary>
        public static void Close()
        {
            BTLink.Close();
        }
        /// <summary>
        /// Reads one text frame and converts it to an integer scaled by 25.4. ReadLine returns the
        /// text before the two-character sequence \r followed by R, without that sequence. The text
        /// is parsed as a 16-bit integer, multiplied by 25.4 and rounded to the nearest int, so the
        /// text 12 gives 304.8 and then 305.
        /// </summary>
        public static int GetRange()
        {

            BTLink.NewLine = "\rR";
            String value = "";
            if (BTLink.IsOpen)
            {
                try
                {
                    // If ReadTimeout is still at the library default, this read can wait
                    // indefinitely; ConnectMaestro sets it to 100 ms.
                    value = BTLink.ReadLine();
                }
                catch (Exception)
                {
                }
            }
            int returnvalue;

            try
            {
                double millimetresperinch = 25.4;
                // Convert.ToInt16 limits the parsed text to -32768..32767 before scaling. Text
                // outside that range fails the same way as unparsable text.
                returnvalue = Convert.ToInt32(Convert.ToInt16(value) * millimetresperinch);
            }
            catch (Exception)
            {
                // 255 is returned whenever the text does not parse, or no frame was read.
                returnvalue = 255;
            }
            return returnvalue;
        }

        /// <summary>
        /// Writes 0x90 and the channel number, then reads a two-byte reply, low byte first, and
        /// scales it by 5/1024. For example, bytes 0x00 and 0x02 give 512, then 0.5, then 2.5.
        /// Returns 0 when the write, the read or a read timeout throws, including when the port is
        /// closed.
        /// </summary>
        public static double GetMaestroInput(byte channelnumber)
        {
            byte[] txbuffer = { 0x90, channelnumber };
            byte[] rxbuffer;
            double value;
            try
            {
                BTLink.Write(txbuffer, 0, 2);
                rxbuffer = new byte[2];
                // The reply may arrive in two parts, so reading goes on until both bytes are in.
                for (int received = 0; received < 2; ) { received += BTLink.Read(rxbuffer, received, 2 - received); }
                value = ((rxbuffer[0] + (rxbuffer[1] << 8)));
                value /= 1024;
                value *= 5;
            }
            catch
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// Writes 0x93 and reads one reply byte: zero gives false and any other value gives true.
        /// If the write or the read throws, for example on a read timeout, rxbuffer keeps its
        /// initial zero and the method reports false.
        /// </summary>
        public static bool IsMaestroMoving()
        {
            byte[] rxbuffer = new byte[1];
            byte[] txbuffer = new byte[1] { 0x93 };

            try
            {
                BTLink.Write(txbuffer, 0, 1);
                BTLink.Read(rxbuffer, 0, 1);
            }
            catch
            { }
            if (rxbuffer[0] == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Sends both motor speeds, centred on 127, as the motor controller's four bytes; a failed
        /// write is ignored.
        /// </summary>
        public static void MotorMove(byte left, byte right)
        {
            // The byte layout comes entirely from GeneratePWMStruct, and whatever length it
            // returns is written unchanged.
            byte[] Outputbuffer = TankBot.MotorControls.GeneratePWMStruct(left, right);
            try
            {
                BTLink.Write(Outputbuffer, 0, Outputbuffer.Length);
            }
            catch
            { }
        }

        /// <summary>
        /// Sends three joint values (0 to 255) to one leg's channels, numbered as in
        /// ServoValuestoByteArray, each as the 3-byte command 0xFF, channel, value; a failed write
        /// is ignored.
        /// </summary>
        public static void Writetoservo(int[] Jointvalues, int leg)
        {
            // Leg 2, for example, maps Jointvalues[0], [1] and [2] to channels 13, 12 and 11. leg
            // must be 0 to 5, and Jointvalues needs at least three entries.
            byte[] servonumber = { 19, 16, 13, 10, 7, 4 };
            byte[] Outputbuffer = new byte[9];
            for (int i = 0; i < 3; i++)
            {
                Outputbuffer[i * 3] = 0xFF;
                Outputbuffer[i * 3 + 1] = Convert.ToByte(servonumber[leg] - i);
                // Convert.ToByte throws OverflowException for a value outside 0 to 255. This
                // happens before the try, so the exception reaches the caller.
                Outputbuffer[i * 3 + 2] = Convert.ToByte(Jointvalues[i]);
            }
            try
            {
                BTLink.Write(Outputbuffer, 0, Outputbuffer.Length);
            }
            catch
            { }
        }

        /// <summary>
        /// Opens COM6 at 9600 baud and plays the "Connected" voice. Unlike the two connect methods,
        /// it writes no byte first. Returns true if the port was already open.
        /// </summary>
        public static bool OpenBTLink()
        {
            try
            {
                BTLink.BaudRate = 9600;
                BTLink.PortName = "COM6";
            }
            catch
            {
            };
            bool success;
            if (!BTLink.IsOpen)
            {
                try
                {
                    BTLink.Open();
                    Sound.PlayVoice("Connected");
                    success = true;
                }
                catch (Exception)
                {
                    success = false;
                }
            }
            else
            {
                return true;
            }
            return success;
        }

        /// <summary>
        /// Builds the 12 bytes for one leg. For coxa, femur and tibia in turn it emits Commandbyte,
        /// the channel, the value's low 7 bits and the value shifted right by 7. Channels count
        /// down from the leg's table entry, so leg 0 uses 19, 18, 17 and leg 5 uses 4, 3, 2. A
        /// value of 6000 becomes 112 (6000 % 128) and 46 (6000 &gt;&gt; 7), since 46 × 128 + 112 =
        /// 6000.
        /// </summary>
        public static byte[] ServoValuestoByteArray(LegServoValues ServoValues, int leg, byte Commandbyte)
        {
            byte[] servonumber = { 19, 16, 13, 10, 7, 4 };
            byte servo0 = servonumber[leg];
            byte servo1 = Convert.ToByte(servonumber[leg] - 1);
            byte servo2 = Convert.ToByte(servonumber[leg] - 2);

            int leastsignificant7BitsI = ServoValues.Coxa % 128;
            int remaining9BitsI = ServoValues.Coxa >> 7;
            int leastsignificant7BitsII = ServoValues.Femur % 128;
            int remaining9BitsII = ServoValues.Femur >> 7;
            int leastsignificant7BitsIII = ServoValues.Tibia % 128;
            int remaining9BitsIII = ServoValues.Tibia >> 7;

            Byte leastI = 0;
            Byte leastII = 0;
            Byte leastIII = 0;
            Byte remI = 0;
            Byte remII = 0;
            Byte remIII = 0;


            // Each part fits Convert.ToByte's 0..255 range only when the servo value lies between
            // 0 and 32767. A negative value gives a negative % 128 remainder.
            try
            {
                leastI = Convert.ToByte(leastsignificant7BitsI);
                leastII = Convert.ToByte(leastsignificant7BitsII);
                leastIII = Convert.ToByte(leastsignificant7BitsIII);
                remI = Convert.ToByte(remaining9BitsI);
                remII = Convert.ToByte(remaining9BitsII);
                remIII = Convert.ToByte(remaining9BitsIII);

            }
            catch (InvalidOperationException)
            { };

            byte[] returnbyte = { Commandbyte, servo0, leastI, remI, Commandbyte, servo1, leastII, remII, Commandbyte, servo2, leastIII, remIII };

            return returnbyte;
        }

        /// <summary>
        /// Builds a 72-byte buffer of position commands, with command byte 0x84, for all six legs.
        /// Leg k's 12 bytes start at offset 12 × k, and the whole buffer goes out in one write. A
        /// failed write is not caught here, so the exception goes to the caller.
        /// </summary>
        public static void Writetoservo(ServoArray Servovalues)
        {
            byte[] A = new byte[3];
            byte[] B = new byte[3];
            byte[] C = new byte[3];
            byte[] D = new byte[3];
            byte[] E = new byte[3];
            byte[] F = new byte[3];

            // Each pass of the loop fills one of A to F. The 3-byte arrays created above are each
            // replaced by a 12-byte array from ServoValuestoByteArray.
            for (int i = 0; i < 6; i++)
            {
                switch (i)
                {
                    case 0:
                        A = ServoValuestoByteArray(Servovalues.Legs[0], i, 0x84);
                        continue;
                    case 1:
                        B = ServoValuestoByteArray(Servovalues.Legs[1], i, 0x84);
                        continue;
                    case 2:
                        C = ServoValuestoByteArray(Servovalues.Legs[2], i, 0x84);
                        continue;    
                    case 3:
                        D = ServoValuestoByteArray(Servovalues.Legs[3], i, 0x84);
                        continue;
                    case 4:
                        E = ServoValuestoByteArray(Servovalues.Legs[4], i, 0x84);
                        continue;
                    case 5:
                        F = ServoValuestoByteArray(Servovalues.Legs[5], i, 0x84);
                        continue;
                }
            }
            byte[] Output = new byte[12 * 6];
            // Copies byte i of each leg's array into that leg's 12-byte slot; leg 1, for example,
            // lands in Output[12] to Output[23].
            for (int i = 0; i <= 11; i++)
            {
                Output[i] = A[i];
                Output[i + 12] = B[i];
                Output[i + 12 * 2] = C[i];
                Output[i + 12 * 3] = D[i];
                Output[i + 12 * 4] = E[i];
                Output[i + 12 * 5] = F[i];
            }
            BTLink.Write(Output, 0, Output.Length);
        }
        
        /// <summary>
        /// Uses the same 72-byte layout as the position writer, but with command byte 0x87 and the
        /// leg speeds. A failed write here also reaches the caller.
        /// </summary>
        public static void Writetoservospeeds(ServoArray Servospeeds)
        {
            byte[] A = new byte[3];
            byte[] B = new byte[3];
            byte[] C = new byte[3];
            byte[] D = new byte[3];
            byte[] E = new byte[3];
            byte[] F = new byte[3];

            for (int i = 0; i < 6; i++)
            {
                switch (i)
                {
                    case 0:
                        A = ServoValuestoByteArray(Servospeeds.Legs[0], i, 0x87);
                        continue;
                    case 1:
                        B = ServoValuestoByteArray(Servospeeds.Legs[1], i, 0x87);
                        continue;
                    case 2:
                        C = ServoValuestoByteArray(Servospeeds.Legs[2], i, 0x87);
                        continue;
                    case 3:
                        D = ServoValuestoByteArray(Servospeeds.Legs[3], i, 0x87);
                        continue;
                    case 4:
                        E = ServoValuestoByteArray(Servospeeds.Legs[4], i, 0x87);
                        continue;
                    case 5:
                        F = ServoValuestoByteArray(Servospeeds.Legs[5], i, 0x87);
                        continue;

                }
            }
            byte[] Output = new byte[12 * 6];
            for (int i = 0; i <= 11; i++)
            {
                Output[i] = A[i];
                Output[i + 12] = B[i];
                Output[i + 12 * 2] = C[i];
                Output[i + 12 * 3] = D[i];
                Output[i + 12 * 4] = E[i];
                Output[i + 12 * 5] = F[i];
            }

            BTLink.Write(Output, 0, Output.Length);
        }
      
        /// <summary>
        /// Sends two 4-byte commands with command byte 132 (0x84, the value the leg position writer
        /// uses): pan on channel 21 and tilt on channel 20. Each value is split into its low 7 bits
        /// and the rest, as in ServoValuestoByteArray. Aux is not sent, and a failed write is
        /// ignored.
        /// </summary>
        public static void Writetoheadservos(HeadorTailServoValues ServoValues)
        {
            byte panchannel = 21;
            byte tiltchannel = 20;
            int panleastsignificant7Bits = ServoValues.Pan % 128; 
            int panremaining9Bits = ServoValues.Pan >> 7; 
            int tiltleastsignificant7Bits = ServoValues.Tilt % 128; 
            int tiltremaining9Bits = ServoValues.Tilt >> 7;

            Byte panleastI = 0;
            Byte panremainingI = 0;
            Byte tiltleastII = 0;
            Byte tiltremainingII = 0;

            try
            { 
                panleastI = Convert.ToByte(panleastsignificant7Bits);
                panremainingI = Convert.ToByte(panremaining9Bits);
                tiltleastII = Convert.ToByte(tiltleastsignificant7Bits);
                tiltremainingII = Convert.ToByte(tiltremaining9Bits);

            }
            catch (InvalidOperationException)
            { }

            byte[] Outputbuffer = {132,panchannel,panleastI,panremainingI,132,tiltchannel,tiltleastII,tiltremainingII};
            try
            {
                BTLink.Write(Outputbuffer, 0, Outputbuffer.Length);
            }
            catch
            { }

        }
        /// <summary>
        /// Works like Writetoheadservos, but for the tail: pan on channel 22 and tilt on channel
        /// 23.
        /// </summary>
        public static void Writetotailservos(HeadorTailServoValues ServoValues)
        {
            byte panchannel = 22;
            byte tiltchannel = 23;
            int panleastsignificant7Bits = ServoValues.Pan % 128; 
            int panremaining9Bits = ServoValues.Pan >> 7;
            int tiltleastsignificant7Bits = ServoValues.Tilt % 128; 
            int tiltremaining9Bits = ServoValues.Tilt >> 7;

            Byte panleastI = 0;
            Byte panremainingI = 0;
            Byte tiltleastII = 0;
            Byte tiltremainingII = 0;

            try
            {
                panleastI = Convert.ToByte(panleastsignificant7Bits);
                panremainingI = Convert.ToByte(panremaining9Bits);
                tiltleastII = Convert.ToByte(tiltleastsignificant7Bits);
                tiltremainingII = Convert.ToByte(tiltremaining9Bits);

            }
            catch (InvalidOperationException)
            { }


            byte[] Outputbuffer = { 132, panchannel, panleastI, panremainingI, 132, tiltchannel, tiltleastII, tiltremainingII };
            try
            {
                BTLink.Write(Outputbuffer, 0, Outputbuffer.Length);
            }
            catch
            { }

        }

        /// <summary>
        /// Sends head speeds with command byte 135 (0x87, as the leg speed writer uses): pan on
        /// channel 21 and tilt on channel 20. The layout matches Writetoheadservos.
        /// </summary>
        public static void Writetoheadservosspeeds(HeadorTailServoValues ServoSpeeds)
        {
            byte panchannel = 21;
            byte tiltchannel = 20;
            int panleastsignificant7Bits = ServoSpeeds.Pan % 128; 
            int panremaining9Bits = ServoSpeeds.Pan >> 7;
            int tiltleastsignificant7Bits = ServoSpeeds.Tilt % 128; 
            int tiltremaining9Bits = ServoSpeeds.Tilt >> 7;

            Byte panleastI = 0;
            Byte panremainingI = 0;
            Byte tiltleastII = 0;
            Byte tiltremainingII = 0;

            try
            {
                panleastI = Convert.ToByte(panleastsignificant7Bits);
                panremainingI = Convert.ToByte(panremaining9Bits);
                tiltleastII = Convert.ToByte(tiltleastsignificant7Bits);
                tiltremainingII = Convert.ToByte(tiltremaining9Bits);
               
            }
            catch (InvalidOperationException)
            { }

            byte[] Outputbuffer = { 135, panchannel, panleastI, panremainingI, 135, tiltchannel, tiltleastII, tiltremainingII };
            try
            {
                BTLink.Write(Outputbuffer, 0, Outputbuffer.Length);
            }
            catch
            { }
        
        }
        /// <summary>
        /// Sends tail speeds with command byte 135: pan on channel 22 and tilt on channel 23. A
        /// failed write is ignored.
        /// </summary>
        public static void Writetotailservosspeeds(HeadorTailServoValues ServoSpeeds)
        {
            byte panchannel = 22;
            byte tiltchannel = 23;
            int panleastsignificant7Bits = ServoSpeeds.Pan % 128; 
            int panremaining9Bits = ServoSpeeds.Pan >> 7;
            int tiltleastsignificant7Bits = ServoSpeeds.Tilt % 128; 
            int tiltremaining9Bits = ServoSpeeds.Tilt >> 7;

            Byte panleastI = 0;
            Byte panremainingI = 0;
            Byte tiltleastII = 0;
            Byte tiltremainingII = 0;

            try
            {
                panleastI = Convert.ToByte(panleastsignificant7Bits);
                panremainingI = Convert.ToByte(panremaining9Bits);
                tiltleastII = Convert.ToByte(tiltleastsignificant7Bits);
                tiltremainingII = Convert.ToByte(tiltremaining9Bits);

            }
            catch (InvalidOperationException)
            { }


            byte[] Outputbuffer = { 135, panchannel, panleastI, panremainingI, 135, tiltchannel, tiltleastII, tiltremainingII };
            try
            {
                BTLink.Write(Outputbuffer, 0, Outputbuffer.Length);
            }
            catch
            { }

        }
    }         
}
