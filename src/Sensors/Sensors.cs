/*
 * Static helpers that read the phone's sensors and get the range over Bluetooth. Each SDK result
 * is kept in a static field that is reused across calls.
 */
using SamsungMobileSdk;

namespace Sensors
{
    class Sensors
    {
        static MyOrientation.Vector OrientationVector = new MyOrientation.Vector();
        static ProximitySensor.Proximity _proximity = new ProximitySensor.Proximity();

        public static bool GetProximity()
        {
            int ApiResult = (int)ProximitySensor.GetProximity(ref _proximity);
            if (ApiResult == 0)
            {
                return _proximity.ObjectDetected;
            }
            else
            {
                // On a non-zero status the cached ObjectDetected is set to true, yet the method
                // returns false.
                _proximity.ObjectDetected = true;
                return false;
            }
        }

        public static int GetRange()
        {
           int range = Bluetooth.BluetoothFunctions.GetRange();
           return range;
            
        }

        public static MyOrientation.Vector GetOrientation()
        {
            // Both branches return the same static vector, so the caller gets it either way and
            // cannot tell a failed read from a good one.
            int ApiResult = (int)MyOrientation.GetPosition(ref OrientationVector);

            if (ApiResult == 0)
            {
                return OrientationVector;
            }
            else
            {
                return OrientationVector;
            }
        }

    }
}
