/*
 * Holds one full set of servo values for six legs plus a head and a tail. The constructors fill
 * every channel with zero or with a given value, and Clone copies each value into a fresh set.
 */
namespace Hexapod
{
    internal class ServoArray
    {
        public LegServoValues[] Legs;
        public HeadorTailServoValues Head;
        public HeadorTailServoValues Tail;

        public ServoArray()
        {
            Legs = new LegServoValues[6];
            for (int x = 0; x < 6; x++)
            {
                Legs[x] = new LegServoValues(0,0,0);
            }
            Head=new HeadorTailServoValues(0, 0,0,"Head");
            Tail=new HeadorTailServoValues(0, 0, 0,"Tail");
        }

        public ServoArray(int value)
        {
            LegServoValues[] legs = new LegServoValues[6];
            for (int x = 0; x < 6; x++)
            {
                legs[x] = new LegServoValues(value, value, value);
            }
            Legs = legs;
            Head = new HeadorTailServoValues(value, value, value,"Head");
            Tail = new HeadorTailServoValues(value, value, value,"Tail");
        }

        /// <summary>
        /// Copies field by field into new objects, so changing the copy's legs, head or tail leaves
        /// this array as it was. The copy's head and tail types come from the default constructor,
        /// not from this instance.
        /// </summary>
        public ServoArray Clone()
        {
            ServoArray copy=new ServoArray();
            for (int x = 0; x < 6; x++)
            {
                copy.Legs[x].Coxa = Legs[x].Coxa;
                copy.Legs[x].Femur = Legs[x].Femur;
                copy.Legs[x].Tibia = Legs[x].Tibia;
            }
            copy.Head.Pan = Head.Pan;
            copy.Head.Tilt = Head.Tilt;
            copy.Head.Aux = Head.Aux;
            copy.Tail.Pan = Tail.Pan;
            copy.Tail.Tilt = Tail.Tilt;
            copy.Tail.Aux = Tail.Aux;
            return copy;
        }

    }
}
