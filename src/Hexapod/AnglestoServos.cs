/*
 * Turns one leg's three joint angles into servo targets: each angle is shifted to be centred on
 * zero, scaled by 50.49 counts, signed by the leg's direction, and added to that leg's centre
 * value times 4.
 */
using System;
namespace Hexapod
{
	class AnglestoServos
	{
		public static int[] ConverttoServoinput(double[] Jointangles, int leg)
		{

            LegServoValues Centre = LegParameters.GetServoValueAtLimbCentre(leg);
            int[] ServoatCentre = { Centre.Coxa, Centre.Femur, Centre.Tibia };
            int[] directions = LegParameters.GetServoDirections(leg).ToInt();
            // Edits the caller's array in place, so the same angles array must not be converted
            // twice.
            Jointangles[1] = Jointangles[1] - 180;
            Jointangles[2] = Jointangles[2] - 90;   //Value comes out at 0-180, convert to +/- 90
            ServoatCentre[0] *= 4 ; // 1000uS -> 4000
            ServoatCentre[1] *= 4 ;
            ServoatCentre[2] *= 4 ;

            double counts = 50.49;
            //Anglestoservovalues

            int Coxa = Convert.ToInt32(ServoatCentre[0] + directions[0] * (Jointangles[0] * counts));
            int Femur = Convert.ToInt32(ServoatCentre[1] + directions[1] * (Jointangles[1] * counts));
            int Tibia = Convert.ToInt32(ServoatCentre[2] + directions[2] * (Jointangles[2] * counts));

            int[] Servoinput = { Coxa, Femur, Tibia };
            return Servoinput;
		}
	}
}
