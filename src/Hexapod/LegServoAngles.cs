/*
 * Holds one leg's coxa, femur and tibia angles and converts them to servo values. The femur is
 * offset by −180 and the tibia by −90. Each offset angle times 50.49, signed by the leg's servo
 * direction, is then added to four times that leg's centre value.
 */
using System;

namespace Hexapod
{
    class LegServoAngles
    {
        public double Coxa;
        public double Femur;
        public double Tibia;

        public LegServoAngles(double coxa, double femur, double tibia)
        {
            this.Coxa = coxa;
            this.Femur = femur;
            this.Tibia = tibia;
        }

        public LegServoValues ConvertToLegServoValues(int LegNumber)
        {
            LegServoValues Limbcentre = LegParameters.GetServoValueAtLimbCentre(LegNumber);
            IntVector orientation = LegParameters.GetServoDirections(LegNumber);
            LegServoAngles AnglesOut = new LegServoAngles(0, 0, 0);
            AnglesOut.Femur = this.Femur - 180;
            AnglesOut.Tibia = this.Tibia - 90;

            AnglesOut.Coxa = this.Coxa;

            Limbcentre.Coxa = Limbcentre.Coxa * 4;
            Limbcentre.Femur = Limbcentre.Femur * 4;
            Limbcentre.Tibia = Limbcentre.Tibia * 4;

            Double gearratio = 50.49;
            // For leg 0 with a coxa angle of 10: 2014 × 4 − 504.9 = 7551.1, rounded to 7551.
            int coxa = Convert.ToInt32(Limbcentre.Coxa + orientation.X * (AnglesOut.Coxa * gearratio));
            int femur = Convert.ToInt32(Limbcentre.Femur + orientation.Y * (AnglesOut.Femur * gearratio));
            int tibia = Convert.ToInt32(Limbcentre.Tibia + orientation.Z * (AnglesOut.Tibia * gearratio));

            LegServoValues output = new LegServoValues(coxa, femur, tibia);

            return output;
        }

    }
}
