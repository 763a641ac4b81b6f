/*
 * Holds head or tail angles as doubles and turns them into integer servo values.
 * ConvertToServoValues takes the centre values for the matching Type and multiplies them by 4. It
 * then adds each angle times 50.49, so a head pan of 10 gives 1430 × 4 + 504.9 = 6224.9, rounded
 * to 6225.
 */
using System;

namespace Hexapod
{
    class HeadorTailServoAngles
    {
        public string Type;
        public double Pan;
        public double Tilt;
        public double Aux;

        public HeadorTailServoAngles(double pan, double tilt, double aux, string type)
        {
            this.Pan = pan;
            this.Tilt = tilt;
            this.Aux = aux;
            this.Type = type;
        }
        public HeadorTailServoValues ConvertToServoValues()
        {
            HeadorTailServoValues Servovalues = new HeadorTailServoValues(0, 0 ,0, this.Type);
            IntVector orientation = new IntVector(0, 0, 0);

            // Any Type other than Head or Tail keeps zero centres and a zero orientation, so all
            // three outputs come out as 0.
            switch (Type)
            {
                case "Head":
                    Servovalues = LegParameters.GetHeadServoValuesAtCentre();
                    // Pan, tilt and aux each turn with a sign of 1.
                    orientation = new IntVector(1, 1, 1);
                    break;

                case "Tail":
                    Servovalues = LegParameters.GetTailServoValuesAtCentre();
                    orientation = new IntVector(1, 1, 1);
                    break;
            }

            Servovalues.Pan = Servovalues.Pan * 4;
            Servovalues.Tilt = Servovalues.Tilt * 4;
            Servovalues.Aux = Servovalues.Aux * 4;

            Double gearratio = 50.49;
            int pan = Convert.ToInt32(Servovalues.Pan + orientation.X * (Pan * gearratio));
            int tilt = Convert.ToInt32(Servovalues.Tilt + orientation.Y * (Tilt * gearratio));
            int aux = Convert.ToInt32(Servovalues.Aux + orientation.Z * (Aux * gearratio));

            // The result carries this object's Type, since the centre objects are built with an
            // empty one.
            HeadorTailServoValues output = new HeadorTailServoValues(pan, tilt, aux, this.Type);

            return output;
        }
    }
}
