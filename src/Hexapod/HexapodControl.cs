/*
 * HexapodControl holds no state, and its constructor does nothing.
 */
namespace Hexapod
{
	class HexapodControl
	{
		public HexapodControl()
		{
		}
	}
}
