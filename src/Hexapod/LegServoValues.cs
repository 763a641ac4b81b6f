/*
 * Holds one leg's integer coxa, femur and tibia servo values, which ServoValuestoByteArray encodes
 * for sending.
 */
namespace Hexapod
{
    class LegServoValues
    {
        public int Coxa;
        public int Femur;
        public int Tibia;
        

        public LegServoValues(int coxa, int femur, int tibia)
        {
            this.Coxa = coxa;
            this.Femur = femur;
            this.Tibia = tibia;
        }
    }
}
