/*
 * Holds one head's or tail's integer pan, tilt and aux servo values, plus a type label.
 */
using System;

namespace Hexapod
{
    class HeadorTailServoValues
    {
        public string Type;
        public int Pan;
        public int Tilt;
        public int Aux;

        public HeadorTailServoValues(int pan, int tilt, int aux, string type)
        {
            this.Pan = pan;
            this.Tilt = tilt;
            this.Aux = aux;
            this.Type = type;
        }
    }
}
