/*
 * Declares a static StepTo that takes a leg index, coordinates and a step time.
 */
namespace Hexapod
{
	class StepToCoords
	{
		public static void StepTo(int leg, int[] Coords, int t)
		{
		}
	}
}
