/*
 * Drives a robot by sending pairs of motor values over Bluetooth: Stop sends 127 to both,
 * GoForward 200 and GoBack 100, and unequal values turn it. Three routines each choose one move
 * per call, from a proximity flag, a Bluetooth range or a range from Sensors. Turntoheading steers
 * toward a compass heading and stores the orientation in _pVector, which ObjectAvoidanceSonar
 * reads later. BackupandTurn reverses, then calls Turntoheading repeatedly to face 90 degrees
 * right.
 */
using System;
using System.Linq;
using SamsungMobileSdk;
using System.Diagnostics;
using Sensors;

namespace TankBot
{
    class TankBotAI
    {
        /// <summary>
        /// Filled by Turntoheading on each successful read, so its heading is the last one
        /// Turntoheading saw.
        /// </summary>
        private static MyOrientation.Vector _pVector = new MyOrientation.Vector();
        private static int range;
        /// <summary>
        /// Starts false, so an obstacle seen before any clear reading records no heading.
        /// </summary>
        private static Boolean clearahead;
        private static int obstacleheading;
        public static void ObjectAvoidanceProximity()
        {
            // A true proximity result means the way is clear; otherwise the robot reverses and
            // turns before this call returns.
            if (Bramevel._0.ObtainProximity.GetProximity())
            {
                GoForward();
            } else
            {
                BackupandTurn();
            }
        }

        //Simple robot operating method allowing for full 360 degree 2d operation
        public static void RunAI()
        {
            int distance = Bluetooth.BluetoothFunctions.GetRange();
            if (distance < 10)
                {
                Stop();
                }
                else
                { GoForward();
            }
        }

        public static Boolean Turntoheading(int commandedHeading)
        {
            if (MyOrientation.GetPosition(ref _pVector) == SmiResultCode.Success)
            {
                // Wrap the error into -180..180 so the robot turns the short way: commanded 10
                // with heading 350 gives -340, then 20.
                int difference = (commandedHeading - _pVector.heading);
                if (difference < -180)
                {
                    difference = 360 + difference;
                }
                else if (difference > 180)
                {
                    difference = difference - 360;
                }

                // Beyond 15 degrees the motors get a wider speed split and from 5 to 15 a narrower
                // one; within 5 degrees either way both are set to 127 and true is returned, so
                // callers repeat the call until then.
                if (difference < -15)
                {
                    Bluetooth.BluetoothFunctions.MotorMove(80, 175);
                    return false;
                }
                else if (difference < -5)
                {
                    Bluetooth.BluetoothFunctions.MotorMove(90, 165);
                    return false;

                }
                else if (difference > 15)
                {
                    Bluetooth.BluetoothFunctions.MotorMove(175, 80);
                    return false;

                }
                else if (difference > 5)
                {
                    Bluetooth.BluetoothFunctions.MotorMove(165, 90);
                    return false;

                }
                else
                {
                    Bluetooth.BluetoothFunctions.MotorMove(127, 127);
                    return true;
                }
            }
            else
            {
                // A failed orientation read leaves the motors unchanged and reports the turn
                // unfinished.
                return false;
            }
        }

        //Simple robot operating method allowing for basic movement only,
        //no bearing correction
        public static void GoForward()
            {
            Bluetooth.BluetoothFunctions.MotorMove(200,200);
        }
        public static void SpinLeft()
        {
            Bluetooth.BluetoothFunctions.MotorMove(135, 120);
        }
        public static void SpinRight()
        {
            Bluetooth.BluetoothFunctions.MotorMove(120, 135);
        }
        public static void GoBack()
        {
            Bluetooth.BluetoothFunctions.MotorMove(100, 100);
        }
        public static void Stop()
        {
            Bluetooth.BluetoothFunctions.MotorMove(127, 127);
        }

        public static void BackupandTurn()
        {
            int turn = 90; //degrees (+ve to right; -ve to left)

            // Sends GoBack on every pass until the proximity check reports clear.
            while(!Bramevel._0.ObtainProximity.GetProximity())
            { GoBack();
            }
            System.Diagnostics.Debug.WriteLine("Reversed");
            //Obtain the current orientation
            MyOrientation.Vector gorientation = Sensors.Sensors.GetOrientation();
            int bearing = gorientation.heading; //turn to have robot from current orientation turn z degrees right
            System.Diagnostics.Debug.WriteLine("\n Current heading = "); System.Diagnostics.Debug.Write(bearing);
            // The target wraps past 360: bearing 300 gives 390 % 360 = 30.
            int commandedheading = (bearing + turn) % 360;  //calculate commanded heading such that it overflows to pact 0 after 360 degrees
            System.Diagnostics.Debug.WriteLine("\n Commandedheading = "); System.Diagnostics.Debug.Write(commandedheading);
            bool turncomplete = false;
            // The loop ends only when Turntoheading lands within 5 degrees of the target.
            while (!turncomplete)
            { System.Diagnostics.Debug.WriteLine("Turning . . .");
                turncomplete = Turntoheading(commandedheading);
            }
            System.Diagnostics.Debug.WriteLine("Done!");

        }

        public static void ObjectAvoidanceSonar() {
            range = Sensors.Sensors.GetRange();
            // Above 300 the path counts as clear; at 300 or less the robot turns with SpinLeft.
            if (range > 300) {
                GoForward();
                clearahead = true;
                Debug.WriteLine("No object detected");
            }
            else
            {
                // Saves the heading only on the first blocked reading after a clear one, since
                // clearahead is set false right after.
                if (clearahead == true)
                {
                    obstacleheading = _pVector.heading; //Finds the location of the front of peice in terms of heading
                }
                clearahead = false; //Flag for obstacle previosly seen directly ahead of the robot
                Debug.WriteLine("Object detected");
                SpinLeft(); //Turns the robot for operation then returns

            }
        }
    }
}
