using System;

namespace Hexapod
{
    /// <summary>
    /// Head or tail appendage with mass and a centre-of-gravity distance.
    /// </summary>
    internal class HeadorTail
    {
        public int Mass;
        public string Type;
        public IntVector Orientation = new IntVector(0, 0, 0);
        private int CGdist;
        public IntVector Offset;
        public HeadorTailServoAngles Angles;
        public HeadorTailServoValues Values;

        public HeadorTail(string type, int cgdist, int mass)
        {
            Type = type;
            CGdist = cgdist;
            Mass = mass;
            DoubleVector doubleVector = new DoubleVector(0, -CGdist, 0);
            Angles = new HeadorTailServoAngles(0, 0, 0, type);
            // Angles starts at zero tilt and pan, so this rotation leaves the vector as it is; the
            // rotated vector is not stored.
            IntVector intvector = new IntVector(Convert.ToInt16(Angles.Tilt), 0, Convert.ToInt16(Angles.Pan));
            doubleVector = doubleVector.Rotate(intvector);

        }

        public void Update()
        {
            Values = Angles.ConvertToServoValues();
        }
    }
}
