/*
 * Tracks battery voltage read from a controller input and turns it into a percentage from 0 to
 * 100.
 */
using System;

namespace Sensors
{
    class Battery
    {
        public double voltage=12.5;
        private double previousvoltage;
        public int percentage;

        public void Update()
        {
            previousvoltage = voltage;
            double maestroinputval=Bluetooth.BluetoothFunctions.GetMaestroInput(1);
            voltage = maestroinputval*2.5;
            // Limits each change to 0.01 V per Update, so a drop from 12.5 V to 11.0 V takes 150
            // calls to show fully.
            if (previousvoltage - voltage > 0.01)
            {
                voltage = previousvoltage - 0.01;
            }
            else if (voltage - previousvoltage > 0.01)
            {
                voltage = previousvoltage + 0.01;
            }
            // 9.6 V maps to 0 and 12.5 V to 100; for example, 11.05 V gives 50.
            percentage = Convert.ToInt16((voltage - 9.6) * 100 / 2.9);
            if (percentage > 100)
            {
                percentage = 100;
            }
            else if (percentage < 0)
            {
                percentage = 0;
            }
        }
    }
}
