/*
 * Runs one leg's per-tick pipeline from foot target to servo values. Update works out the leg's
 * phase step from the gait offset, adds the gait's swing and lift to the stored Coordinates, and
 * applies the ramping gait turn. It then rotates and shifts by the body pose, subtracts the leg's
 * Offset, scales the axes by the leg's orientation and runs inverse kinematics. Callers read
 * ServoValues and raised after each Update, and walking chooses between gait motion and holding
 * Coordinates.
 */
namespace Hexapod
{
    internal class Leg
    {
        private int LegNumber;
        public IntVector Coordinates;
        private DoubleVector GaitedCoordinates;
        private DoubleVector RotatedCoordinates;
        public IntVector HomePosition;
        public LegServoValues ServoValues;
        private IntVector LegOrientation;
        public IntVector Offset;
        private GaitType Gait;
        private int GaitDirection;
        public bool walking = true;
        private int GaitRotation;
        private int offset;
        private int localt;
        private IntVector Shift;
        private IntVector Rotation;
        public bool raised;

        public Leg(int legNumber)
        {
            LegNumber = legNumber;
            Offset = LegParameters.GetLegOffset(LegNumber);
            LegOrientation = LegParameters.GetLegOrientation(LegNumber);
            HomePosition = LegParameters.GetLegHomePosition(LegNumber);
            Coordinates = LegParameters.GetLegHomePosition(LegNumber);           
        }

        public void MoveHome()
        {
            Coordinates = LegParameters.GetLegHomePosition(LegNumber); 
        }

        public void Update(int stepsincycle, GaitType gait, int stepheight, int steplength, int direction, int gaitrotation, IntVector shift, IntVector rotation, int t)
        {
            offset = Hexapod.Gait.GetGaitOffset(gait, LegNumber);
            Gait = gait;
            GaitDirection = direction;
            GaitRotation = gaitrotation;           
            // Phase step for this leg, with the offset in degrees converted to steps of the cycle.
            // Tripod, 6 steps, offset 180, t = 1 gives (6 + 1 - 3) % 6 = 4, while a leg with
            // offset 0 is at step 1. Adding stepsincycle keeps the value non-negative for t ≥ 0.
            localt = ((stepsincycle + t) - ((offset*stepsincycle)/360)) % stepsincycle;
            if (walking)
            {
                DoubleVector endgaitedCoordinates = Hexapod.Gait.EndGait(localt, gait, direction, stepsincycle, steplength, stepheight, LegNumber);
                DoubleVector zeropointgaitedCoordinates = Coordinates.Add(endgaitedCoordinates);
                DoubleVector finalgaitedCoordinates = Hexapod.Gait.GaitrotationZ(localt, stepsincycle, gait, gaitrotation,LegNumber, zeropointgaitedCoordinates);
                GaitedCoordinates = finalgaitedCoordinates;
                    
            }
            else
            {
                GaitedCoordinates = Coordinates.ToDoubleVector();
            }
            // An exact comparison with the home height, so any difference in Z marks the leg as
            // raised.
            if (GaitedCoordinates.Z == HomePosition.Z)
                raised = false;
            else
                raised = true;
            Shift = shift;
            Rotation = rotation;
            // The body rotation is applied before the body shift, so the shift is not itself
            // rotated.
            RotatedCoordinates = GaitedCoordinates.Rotate(Rotation);
            DoubleVector ShiftedCoordinates = RotatedCoordinates.Add(Shift);
            // Subtracts this leg's Offset so that the point is relative to the leg rather than the
            // body.
            DoubleVector correctforOffsetCoordinates = ShiftedCoordinates.Add(-1*Offset.X, -1 * Offset.Y, -1 * Offset.Z);
            DoubleVector CorrectforOrientationCoordinates = CorrectforOrientation(correctforOffsetCoordinates, LegOrientation);
            LegServoAngles servoangles = IK.InverseKinematics(CorrectforOrientationCoordinates);
            ServoValues = servoangles.ConvertToLegServoValues(LegNumber);
        }

        /// <summary>
        /// Multiplies each axis by the matching component of LegOrientation; for example (5, 8, -3)
        /// with orientation (-1, 1, 1) gives (-5, 8, -3).
        /// </summary>
        public static DoubleVector CorrectforOrientation(DoubleVector Coordinates, IntVector LegOrientation)
        {
            double X = (Coordinates.X) * (LegOrientation.X);
            double Y = (Coordinates.Y) * (LegOrientation.Y);
            double Z = (Coordinates.Z) * (LegOrientation.Z);
            DoubleVector CorrectforOrientation = new DoubleVector(X, Y, Z);
            return CorrectforOrientation;
        }
    }
}
