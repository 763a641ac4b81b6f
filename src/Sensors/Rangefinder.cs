using System;
using System.Linq;

using Bluetooth;
namespace Sensors
{
    /// <summary>
    /// Keeps the last seven readings and gives their mean after dropping one highest and one
    /// lowest.
    /// </summary>
    class Rangefinder
    {
        public int range;
        int[] readings = new int[7];
        int[] newreadings = new int[7];
        int maxreading;
        int minreading;
        int i;

        public void Update()
        {

            // Moves readings[0..5] to newreadings[1..6], so the oldest reading is dropped.
            for (i = 5; i >= 0; i--) //moves every reading down one place in the array
            {
                newreadings[i + 1] = readings[i];
            }
            try
            {
                // If conversion fails, slot 0 keeps the value it had from the previous cycle.
                newreadings[0] = Convert.ToInt16(BluetoothFunctions.GetMaestroInput(1) / 0.0049);
            }
            catch { }

            maxreading = newreadings.Max();
            minreading = newreadings.Min();
            // From here on both fields refer to the same array.
            readings = newreadings;
            // Mean of the middle five; with 10,10,10,10,10,100,0 the result is (150-100-0)/5 = 10.
            range = (int)((newreadings.Sum() - maxreading - minreading) / (newreadings.Length-2));

        }
    }
}
