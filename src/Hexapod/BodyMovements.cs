/*
 * Adds an integer shift to each axis of a point, returning a new array.
 */
using SamsungMobileSdk;
namespace Hexapod
{
	class BodyMovements
	{
		public static double[] BodyMovement(double[] Coordinates, int[] Movement)
		{
			double[] output = new double[3];
			output[0] = Coordinates[0]+Movement[0];
			output[1] = Coordinates[1]+Movement[1];
			output[2] = Coordinates[2]+Movement[2];
			return output;
		}
	}
}
