/*
 * Computes the per-step foot displacement for a walking gait. A leg's phase step, localt, indexes
 * per-gait tables of lift (CalculateGaitV) and stride (CalculateGaitH). GaitVH packs the two
 * values, GaitXYZ turns the stride toward the walking direction, and EndGait returns that offset
 * for the caller to add to the leg's position. GaitrotationZ then turns a position about the Z
 * axis by an angle that ramps up and back down over the cycle. The offset, theta and step-count
 * lookups give each gait its timing.
 */
using System;

namespace Hexapod
{
    internal class Gait
    {
        private double[] GaitH;
        private double[] GaitV;
        private int Stepsincycle;

        public Gait(double[] gaith, double[] gaitv, int stepsincycle)
        {
            GaitH = gaith;
            GaitV = gaitv;
            Stepsincycle = stepsincycle;
        }

        /// <summary>
        /// localt must be a valid index into the gait's tables: 0..5 for Tripod, 0..8 for
        /// TwoLegRipple, 0..19 for FourLeg.
        /// </summary>
        public static DoubleVector EndGait(int localt, GaitType gait, int direction, int stepsincycle, int steplength, int stepheight, int leg)
        {
            DoubleVector GaitVH = Gait.GaitVH(localt, leg, stepsincycle, stepheight, steplength, gait);
            DoubleVector GaitC = GaitXYZ(GaitVH, direction);
            return GaitC;
        }

        public static DoubleVector GaitrotationZ(int localt, int stepsincycle, GaitType gait, int degreesperstep, int leg, DoubleVector Coords)
        {
            int gaitTheta = GetGaitTheta(gait);
            // Number of steps in the ramp-up part: for Tripod, 180·6/360 = 3; for FourLeg with 20
            // steps, 90·20/360 = 5.
            int negstepsincycle = gaitTheta * stepsincycle / 360;
            int stepmove;
            // gradient1 rises from 0 at step 0 to degreesperstep at negstepsincycle, and gradient2
            // falls back to 0 at stepsincycle. Example: Tripod with degreesperstep 9 gives 0, 3,
            // 6, 9, 6, 3 degrees for localt 0..5.
            double gradient1 = CalculateGradient(0, 0, negstepsincycle, degreesperstep);
            double gradient2 = CalculateGradient(negstepsincycle, degreesperstep, stepsincycle, 0);
            if (0 <= localt && localt <= negstepsincycle)
            {
                // Rounded to whole degrees; when the result is 0, Zrotate skips the trigonometry.
                stepmove = Convert.ToInt32(gradient1 * localt);
            }
            else
            {
                stepmove = Convert.ToInt32(gradient2 * (localt - negstepsincycle) + degreesperstep);
            }
            DoubleVector OrientationCoords = Zrotate(Coords, stepmove);

            return OrientationCoords;
        }

        private static double CalculateGaitV(int localt, int leg, double stepheight, int stepsincycle, GaitType gait)
        {
            int GaitV;
            switch (gait)
            {
                case GaitType.Tripod:
                    // Only entries 1 and 2 are non-zero, so the foot is lifted for two steps of
                    // the cycle. The result is negated, so a lift is a negative Z: with stepheight
                    // 30, localt 1 gives -24 and localt 2 gives -30. Any gait not listed gets 0.
                    double[] legTripodgaitV = new double[6];
                    legTripodgaitV[1] = 0.8;
                    legTripodgaitV[2] = 1;
                    // Convert.ToInt16 rounds the scaled value to a whole number, which is then
                    // returned as a double.
                    GaitV = Convert.ToInt16(legTripodgaitV[localt] * stepheight);
                    return -GaitV;
                case GaitType.TwoLegRipple:
                    double[] legTwoLeggaitV = new double[9];
                    legTwoLeggaitV[1] = 0.4;
                    legTwoLeggaitV[2] = 1;
                    GaitV = Convert.ToInt16(legTwoLeggaitV[localt] * stepheight);
                    return -GaitV;
                case GaitType.FourLeg:
                    double[] LegQuadgaitV = new double[20];
                    LegQuadgaitV[1] = 0.4;
                    LegQuadgaitV[2] = 1;
                    GaitV = Convert.ToInt16(LegQuadgaitV[localt] * stepheight);
                    return -GaitV;
                default:
                    return 0;
            }
        }

        private static double CalculateGaitH(int localt, int leg, double steplength, int stepsincycle, GaitType gait)
        {
            int GaitH;
            switch (gait)
            {
                case GaitType.Tripod:
                    // Fractions of steplength. The foot moves forward from -0.5 to 0.5 over steps
                    // 0 to 3 while it is lifted, then moves back in equal thirds: 0.5, 0.167,
                    // -0.167, and -0.5 at the wrap. With steplength 60, 0.167 gives 10.
                    double[] legTripodgaitH = new double[6] { -0.5, -0.1, 0.4, 0.5, 0.167, -0.167 };
                    GaitH = Convert.ToInt16(legTripodgaitH[localt] * steplength);
                    return GaitH;
                 case GaitType.TwoLegRipple:
                    // The same swing as Tripod, but the ground stroke returns in sixths over six
                    // steps.
                    double[] legTwoLeggaitH = new double[9] { -0.5, -0.1, 0.4, 0.5, 0.33, 0.167, 0, -0.167, -0.33 };
                    GaitH = Convert.ToInt16(legTwoLeggaitH[localt] * steplength);
                    return GaitH;
                 case GaitType.FourLeg:
                    // The slope is (-0.5 - 0.5)/(17 - 1) = -0.0625. Entries 4..19 are 0.5 +
                    // n·gradient, running from 0.4375 down to -0.5 at index 19, so the ground
                    // stroke is linear.
                    double gradient = CalculateGradient(1, 0.5, 17, -0.5);
                    double[] legQuadgaitH = new double[20] { -0.5, -0.1, 0.4, 0.5, gradient * 1 + 0.5, gradient * 2 + 0.5, gradient * 3 + 0.5, gradient * 4 + 0.5, gradient * 5 + 0.5, gradient * 6 + 0.5, gradient * 7 + 0.5, gradient * 8 + 0.5, gradient * 9 + 0.5, gradient * 10 + 0.5, gradient * 11 + 0.5, gradient * 12 + 0.5, gradient * 13 + 0.5, gradient * 14 + 0.5, gradient * 15 + 0.5, gradient * 16 + 0.5 };
                    GaitH = Convert.ToInt16(legQuadgaitH[localt] * steplength);
                    return GaitH;
                   default:
                    return 0;
            }
        }

        /// <summary>
        /// Slope of the line through (x1, y1) and (x2, y2); equal x values give an infinity or NaN
        /// under double division rather than an exception.
        /// </summary>
        private static double CalculateGradient(double x1, double y1, double x2, double y2)
        {
            double gradient = (y2 - y1) / (x2 - x1);
            return gradient;
        }

        /// <summary>
        /// Phase offset in degrees of the cycle for leg index 0..5; legs with the same offset move
        /// together. For example, Tripod moves legs 0, 3 and 4 against 1, 2 and 5. An index outside
        /// 0..5 throws IndexOutOfRangeException.
        /// </summary>
        public static int GetGaitOffset(GaitType gait, int leg)
        {
            int offset;
            switch (gait)
            {
                case GaitType.Tripod:
                    int[] legTripodOffset = new int[6] { 0, 180, 180, 0, 0, 180 };
                    offset = legTripodOffset[leg];
                    return offset;
                case GaitType.TwoLegRipple:
                    int[] legTwoLegOffset = new int[6] { 120, 300, 240, 60, 0, 180 };
                    offset = legTwoLegOffset[leg];
                    return offset;
                case GaitType.OneLegRipple:
                    int[] legOneLegOffset = new int[6] { 120, 300, 240, 60, 0, 180 };
                    offset = legOneLegOffset[leg];
                    return offset;
                case GaitType.FourLeg:
                    int[] legFourOffset = new int[6] { 0, 0, 90, 270, 0, 180 };
                    offset = legFourOffset[leg];
                    return offset;
                default:
                    offset = 0;
                    return offset;
            }
        }

        /// <summary>
        /// Part of the cycle, in degrees, that GaitrotationZ uses as its ramp-up; gaits not listed
        /// get 60.
        /// </summary>
        public static int GetGaitTheta(GaitType gait)
        {
            int theta;
            switch (gait)
            {
                case GaitType.Tripod:
                    theta = 180;
                    return theta;
                case GaitType.TwoLegRipple:
                    theta = 120;
                    return theta;
                case GaitType.OneLegRipple:
                    theta = 60;
                    return theta;
                case GaitType.FourLeg:
                    theta = 90;
                    return theta;
                default:
                    theta = 60;
                    return theta;
            }
        }

        /// <summary>
        /// Tripod gives 6 steps, TwoLegRipple 9, OneLegRipple 18 and FourLeg 20; any other gait
        /// keeps 6.
        /// </summary>
        public static int Gaittostepsincycle(GaitType gait)
        {
            int basestepsincycle = 6;
            int stepsincycle = 6;
            switch (gait)
            {
                case GaitType.Tripod:
                    stepsincycle = basestepsincycle;
                    break;
                case GaitType.TwoLegRipple:
                    stepsincycle = basestepsincycle * 3 / 2;
                    break;
                case GaitType.OneLegRipple:
                    stepsincycle = basestepsincycle * 6 / 2;
                    break;
                case GaitType.FourLeg:
                    stepsincycle = 20;
                    break;
            }
            return stepsincycle;
        }

        private static DoubleVector GaitVH(int t, int leg, int stepsincycle, double stepheight, double steplength, GaitType gait)
        {
            double GaitV = CalculateGaitV(t, leg, stepheight, stepsincycle, gait);
            double GaitH = CalculateGaitH(t, leg, steplength, stepsincycle, gait);
            // X carries the vertical value and Y the horizontal one, and GaitXYZ reads them back
            // in that order.
            DoubleVector GaitVH = new DoubleVector(GaitV, GaitH, 0);
            return GaitVH;
        }

        private static DoubleVector GaitXYZ(DoubleVector GaitVH, int direction)
        {
            // direction is in degrees measured from the Y axis toward X: 0 puts the whole stride
            // on Y and 90 puts it on X. Example: a stride of 20 at direction 90 gives (20, about
            // 0, lift).
            double angle = direction * 2 * Math.PI / 360;
            double X=Math.Sin(angle)*GaitVH.Y;
            double Y=Math.Cos(angle)*GaitVH.Y;
            double Z=GaitVH.X;

            DoubleVector GaitC = new DoubleVector(X, Y, Z);
            return GaitC;
        }        

        private static DoubleVector Zrotate(DoubleVector Coords, int zrotation)
        {
            if (zrotation == 0)
            {
                // For a zero angle the input object itself is returned, not a new vector.
                return Coords;
            }
            else
            {
                double X1 = Coords.X;
                double Y1 = Coords.Y;
                double Z1 = Coords.Z;

                // A positive angle turns counter-clockwise about Z; for example (10, 0, z) turned
                // 90 degrees becomes about (0, 10, z).
                double angle = zrotation * 2 * Math.PI / 360;

                //actual rotation
                double X = (X1 * Math.Cos(angle)) - (Y1 * Math.Sin(angle));
                double Y = (Y1 * Math.Cos(angle)) + (X1 * Math.Sin(angle));
                double Z = Z1;

                DoubleVector ZRotatedCoords = new DoubleVector(X, Y, Z);
                return ZRotatedCoords;
            }
        }
    }
}
