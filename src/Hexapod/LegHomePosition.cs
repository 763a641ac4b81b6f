namespace Hexapod
 
{
	class LegHomePosition
	{
		//Control centre of position step sequence
		//Relative to body centre 
		//This is starting position for each leg

		static public int[] GetLegHomePosition(int leg)
		{
			int[] control = {100,-100,110,-110,95,-95};
	
			
			int[] xoffset = {90,90,0,0,-110,-110};
			int[] depth = {40,40,40,40,40,40};

			int[] legposition = {control[leg],xoffset[leg],depth[leg]};
			return legposition;
		}
         
	}
}
