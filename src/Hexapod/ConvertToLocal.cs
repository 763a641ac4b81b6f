/*
 * Maps a body-frame foot point into one leg's own frame by first subtracting the leg's mounting
 * offset and then multiplying each axis by that leg's orientation factor.
 */
using SamsungMobileSdk;
namespace Hexapod
{
	class ConvertToLocal
	{

        public static double[] ConvertToLocalCoordinates(double[] Coordinates, int leg)
        {
            // Order matters, because the offset is in body axes and must be removed before the
            // axes are scaled: x 150, offset 100 and factor −1 give −50, but scaling first would
            // give −250.
            double[] Offset = CorrectforOffsets(Coordinates, leg);
            double[] Orientation = CorrectforOrientation(Offset, leg);
            return Orientation;
        }

        public static double[] CorrectforOffsets(double[] Coordinates, int leg)
        {
            int[] Offsets = LegParameters.GetLegOffset(leg).ToInt();

            int offsetX = Offsets[0];
            int offsetY = Offsets[1];
            int offsetZ = Offsets[2];

            double x = Coordinates[0] - offsetX;
            double y = Coordinates[1] - offsetY;
            double z = Coordinates[2] - offsetZ;
            double[] output = { x, y, z };

            return output;
        }


        public static double[] CorrectforOrientation(double[] Coordinates, int leg)
        {
            int[] Orientation = LegParameters.GetLegOrientation(leg).ToInt();

            int orientX = Orientation[0];
            int orientY = Orientation[1];
            int orientZ = Orientation[2];
            double x = Coordinates[0]  * orientX;
            double y = Coordinates[1]  * orientY;
            double z = Coordinates[2] * orientZ;

            double[] output = { x, y, z };

            return output;
        }
	}
}
