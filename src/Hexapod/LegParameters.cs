/*
 * Supplies fixed per-leg tables indexed by leg number 0 to 5, plus head and tail centre values.
 * Any other leg index throws IndexOutOfRangeException. Each call builds its arrays anew and
 * returns a new object, so LegServoAngles can scale a returned centre in place without changing
 * later results. Even and odd legs mirror each other in X offset, X orientation and servo
 * directions.
 */
using System.Windows.Forms;
using Hexapod;
using Bluetooth;

namespace Hexapod
{
    class LegParameters
    {
        public static IntVector GetLegOffset(int leg)
        {
            int[] xoffset = new int[6] { 40, -40, 40, -40, 40, -40 };
            int[] yoffset = new int[6] { 50, 50, 0 , 0, -50, -50 };
            int[] zoffset = { 0, 0, 0, 0, 0, 0 };
            IntVector Offset = new IntVector(xoffset[leg], yoffset[leg], zoffset[leg]);
            return Offset;
        }

        public static IntVector GetLegOrientation(int leg)
        {
            int[] legorientaionx = new int[6] { 1, -1, 1, -1, 1, -1 };
            int[] legorientaiony = new int[6] { 1, 1, 1, 1, 1, 1 };
            int[] legorientaionz = new int[6] { 1, 1, 1, 1, 1, 1 };
            IntVector Legorientation = new IntVector(legorientaionx[leg], legorientaiony[leg], legorientaionz[leg]);
            return Legorientation;
         }

        /// <summary>
        /// Raw centre values per leg; LegServoAngles multiplies them by 4 before adding the angle
        /// offsets.
        /// </summary>
        public static LegServoValues GetServoValueAtLimbCentre(int leg)
        {                                                            
            int[] xcentre = new int[6] { 2014, 1144, 1644, 1570, 1241, 1809 };
            int[] ycentre = new int[6] { 1980, 1098, 1950, 1200, 1991, 1220 };
            int[] zcentre = new int[6] { 1285, 1776, 1116, 1731, 1383, 1677 };
            LegServoValues Centre = new LegServoValues(xcentre[leg], ycentre[leg], zcentre[leg]);
            return Centre;
        }

        /// <summary>
        /// Aux comes back as 0 and Type as empty; ConvertToServoValues replaces the type with its
        /// own.
        /// </summary>
        public static HeadorTailServoValues GetHeadServoValuesAtCentre()
        {
            int xcentre = 1430;
            int ycentre = 1570;
            HeadorTailServoValues Centre = new HeadorTailServoValues(xcentre, ycentre, 0, "");
            return Centre;
        }

        public static HeadorTailServoValues GetTailServoValuesAtCentre()
        {
            int xcentre = 1500;
            int ycentre = 1500;
            HeadorTailServoValues Centre = new HeadorTailServoValues(xcentre, ycentre, 0, "");
            return Centre;
        }

        /// <summary>
        /// Signs applied to the coxa, femur and tibia offsets in LegServoAngles; leg 0, for
        /// example, gets −1, 1, −1.
        /// </summary>
        public static IntVector GetServoDirections(int leg)
        {
            int[] xdirection = new int[6] { -1, 1, -1, 1, -1, 1 };
            int[] ydirection = new int[6] { 1, -1, 1, -1, 1, -1 };
            int[] zdirection = new int[6] { -1, 1, -1, 1, -1, 1 };
            
            IntVector direction = new IntVector(xdirection[leg], ydirection[leg], zdirection[leg]);
            return direction;
        }     

        /// <summary>
        /// Legs 0 and 1 sit at Y 90 and legs 4 and 5 at Y −110, and all six share Z 40.
        /// </summary>
        public static IntVector GetLegHomePosition(int leg)
        {
            int[] x = new int[6] { 100, -100, 110, -110 , 95, -95};
            int[] y = new int[6] { 90, 90, 0, 0, -110, -110 };
            int[] z = new int[6] { 40, 40, 40, 40, 40, 40 };

            IntVector HomePosition = new IntVector(x[leg],y[leg],z[leg]);
            return HomePosition;
        }
    }
}
