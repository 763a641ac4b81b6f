/*
 * Computes one time step of servo targets for all six legs, and the speeds needed to reach them.
 * For each leg, the home position plus the gait offset at step t is rotated by the gait, then by
 * the body rotation, shifted, converted to leg-local coordinates, solved by inverse kinematics and
 * mapped to servo values. Speed and gait name also set the step length and steps per cycle, and
 * each run's calculation time is written to config.txt.
 */
using System;
using System.Diagnostics;

namespace Hexapod
{
	class CalculateAll
	{

		/// <summary>
		/// Holds three servo values per leg, in the coxa, femur, tibia order that
		/// ConverttoServoinput produces.
		/// </summary>
		public struct Servoarray
		{
			public int[] Leg0;
			public int[] Leg1;
			public int[] Leg2;
			public int[] Leg3;
			public int[] Leg4;
			public int[] Leg5;
		}

        /// <summary>
        /// Gives every leg its own new three-element zero array, so a result can be filled by index
        /// without sharing arrays with another Servoarray.
        /// </summary>
        public static Servoarray ZeroServoArray()
        {
            Servoarray ser = new Servoarray();
            for (int i = 0; i <= 2; i++)
            {
                ser.Leg0 = new int[] { 0, 0, 0 };
                ser.Leg1 = new int[] { 0, 0, 0 };
                ser.Leg2 = new int[] { 0, 0, 0 };
                ser.Leg3 = new int[] { 0, 0, 0 };
                ser.Leg4 = new int[] { 0, 0, 0 };
                ser.Leg5 = new int[] { 0, 0, 0 };
            }
            return ser;
        }

        public static Servoarray CalculateServoSpeeds(Servoarray oldpositions, Servoarray newpositions, int time)
        {
            Servoarray speed = ZeroServoArray();
            // A zero interval returns all-zero speeds instead of dividing by zero.
            if (time == 0)
            {
                return speed; 
            }
            else
            {
                for (int i = 0; i <= 2; i++)
                {
                    // Integer division truncates: a move from 1000 to 1250 over 100 gives speed 2.
                    speed.Leg0[i] = Math.Abs(newpositions.Leg0[i] - oldpositions.Leg0[i]) / time;
                    speed.Leg1[i] = Math.Abs(newpositions.Leg1[i] - oldpositions.Leg1[i]) / time;
                    speed.Leg2[i] = Math.Abs(newpositions.Leg2[i] - oldpositions.Leg2[i]) / time;
                    speed.Leg3[i] = Math.Abs(newpositions.Leg3[i] - oldpositions.Leg3[i]) / time;
                    speed.Leg4[i] = Math.Abs(newpositions.Leg4[i] - oldpositions.Leg4[i]) / time;
                    speed.Leg5[i] = Math.Abs(newpositions.Leg5[i] - oldpositions.Leg5[i]) / time;
                }
                return speed;
            }
        }

		public static Servoarray CalculateServoInputs(int speed, string gait, int stepheight, 
            int direction, int gaitrotation, int[] Shift, int[] Rotation, int t)
        {
			Servoarray servoinputs = new Servoarray();


			int stepsincycle = Speedtostepsincycle(speed,gait);
			int steplength = Speedtosteplength(speed);

            // With gait "None" the feet neither lift nor stride, whatever speed was passed.
            if (gait == "None")
            {
                stepheight = 0;
                steplength = 0;
            }
            // Speed 0 gives step length 0; without gait rotation the feet then stay down rather
            // than stepping on the spot.
            if (steplength == 0 && gaitrotation == 0)
            {
                stepheight = 0;
            }



            // Times the six-leg calculation; the elapsed milliseconds overwrite config.txt on
            // every call.
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
			for(int leg=0; leg <=5; leg++)
			{
				//Get Body Position;
				int[] legposition = LegHomePosition.GetLegHomePosition(leg);

				//Get step position;
				double[] stepposition = Gait.EndGait(t,gait,direction,stepsincycle,steplength,
					stepheight,leg);

				//Add positions together;
				double[] coordinates = AddStructs(stepposition,legposition);

				//Gait rotation
				double[] gaitrotated = Gait.GaitrotationZ(t,stepsincycle,gait,gaitrotation,leg, 
					coordinates);
				//Body Rotation;
				double[] totalrotation = BodyRotations.Rotate(gaitrotated,Rotation);

				//Body Shift;
				double[] totalmovement = BodyMovements.BodyMovement(totalrotation,Shift);

				//Convert to Local Coordinates;
				double[] inverted = ConvertToLocal.ConvertToLocalCoordinates(totalmovement, leg);

				//Get joint angles;
				double[] angles = IK.InverseKinematics(inverted);

                //Get servo settings;
                int[] Servoinputs = AnglestoServos.ConverttoServoinput(angles, leg);


                switch (leg)
                {
                    case 0: servoinputs.Leg0 = Servoinputs; break;
                    case 1: servoinputs.Leg1 = Servoinputs; break;
                    case 2: servoinputs.Leg2 = Servoinputs; break;
                    case 3: servoinputs.Leg3 = Servoinputs; break;
                    case 4: servoinputs.Leg4 = Servoinputs; break;
                    case 5: servoinputs.Leg5 = Servoinputs; break;

                }
			}
            stopWatch.Stop();
            ConfigFile.WriteConfig(stopWatch.ElapsedMilliseconds.ToString());

           //Return the finished servo array; 
			return servoinputs;
		}

        private static double[] AddStructs(double[] struct1, int[] struct2)
        {

            double[] struct3 = { struct1[0] + struct2[0], struct1[1] + struct2[1], struct1[2] + struct2[2] };

            return struct3;
        }

        /// <summary>
        /// Scales 45 by the speed percentage, multiplying first so integer division does not round
        /// small speeds to zero: speed 50 gives 22.
        /// </summary>
        private static int Speedtosteplength(int speed)
        {
            int max_steplength = 45;
            int steplength = max_steplength * speed / 100;

            return steplength;
        }

        //Returns number of steps per cycle based on the speed;
        public static int Speedtostepsincycle(int speed, string gait)
        {
            // Higher speed means fewer steps: base 80 plus (100 − speed), divided by 3 for Tripod
            // or 2 for Two Leg Ripple, then by 5. Speed 100 with Tripod gives 80/3 = 26, then 5;
            // speed 0 with any other gait gives 180/5 = 36.
            int nominalcycle = 80;
            int stepsincycle = nominalcycle + (100 - speed);
            switch (gait)
            {
                case "Tripod":
                    stepsincycle /= 3;
                    break;
                case "Two Leg Ripple":
                    stepsincycle /= 2;
                    break;
            }

            stepsincycle /= 5;
            return stepsincycle;
        }
	}
}
