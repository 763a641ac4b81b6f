/*
 * Inverse kinematics for a three-joint leg. Given a foot position in the leg's own frame, it
 * returns coxa, femur and tibia angles in degrees. The coxa angle comes from the horizontal
 * direction to the foot. The femur and tibia angles come from the law of cosines on the triangle
 * of femur (l1 = 70), tibia (l2 = 90) and the foot distance, measured after subtracting the
 * coxa-to-femur offset of 38.
 */
using System;

namespace Hexapod
{
    internal class IK
    {       
        private static int CoxaFemurOffset=38;
        private static int l1=70;
        private static int l2=90;
             
        public static LegServoAngles InverseKinematics(DoubleVector Coordinates)
        {
            //Now the inverse Kinematics calculation
            double x = Coordinates.X;
            double y = Coordinates.Y;
            double z = Coordinates.Z;

            double CoxaAngle = Coxa(x, y);
            double FemurAngle = Femur(x, y, z);
            double TibiaAngle = Tibia(x, y, z);

            LegServoAngles servoangles = new LegServoAngles(CoxaAngle, FemurAngle, TibiaAngle);

            return servoangles;
        }

        private static double Coxa(double x, double y) //Returns angle in degrees
        {
            double CoxaAngle = Math.Atan2(y, x);
            double CoxaAngleinDegrees = (CoxaAngle * 360.0) / (2 * Math.PI);
            return CoxaAngleinDegrees;
        }

        private static double Femur(double x, double y, double z) //Returns angle in degrees
        {
            double EmL = Length3d(x, y, z);
            // The angle at the femur joint between the femur and the line to the foot, plus atan2
            // of that line's horizontal reach over its height.
            double FmL = (Math.Acos(((Math.Pow(l1, 2) + Math.Pow(EmL, 2) - Math.Pow(l2, 2)) / (2 * EmL * l1))) + Math.Atan2(Length2d(x, y), z)); //angle femur makes with x y plane
            double FemurAngleinDegrees = (FmL * 360.0) / (2 * Math.PI);
            return FemurAngleinDegrees;
        }

        private static double Tibia(double x, double y, double z) //Returns angle in degrees
        {
            // With the foot about 114 (√13000) from the femur joint, the cosine is 0 and the angle
            // is 90°. Beyond l1 + l2 = 160 or nearer than 20, the argument leaves [-1, 1] and
            // Math.Acos returns NaN.
            double TbL = Math.Acos((Math.Pow(l1, 2) + Math.Pow(l2, 2) - Math.Pow(Length3d(x, y, z), 2)) / (2 * l2 * l1)); //angle tibia makes with femur
            double TibiaAngleinDegrees = (TbL * 360.0) / (2 * Math.PI);
            return TibiaAngleinDegrees;
        }

        private static double Length3d(double x, double y, double z)
        {
            double Em = Math.Sqrt(Math.Pow(Length2d(x, y), 2) + Math.Pow(z, 2));
            return Em;
        }

        private static double Length2d(double x, double y)
        {
            // Horizontal reach measured from the femur joint rather than the coxa pivot; a foot
            // nearer than 38 gives a negative value.
            double Le = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)) - CoxaFemurOffset;
            return Le;
        }
       
    }
}
