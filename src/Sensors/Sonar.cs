/*
 * Polls the phone's proximity sensor and reports true only when the call succeeds and an object is
 * near.
 */
using SamsungMobileSdk;

namespace Sensors
{
    class Sonar
    {
        private static SamsungMobileSdk.ProximitySensor.Proximity proxReading;
        
        public static bool PingLazer()
        {
            // The static struct is filled by reference on each call.
            SmiResultCode result = SamsungMobileSdk.ProximitySensor.GetProximity(ref proxReading);
            bool ObjectStatus=false;
            if (result == SmiResultCode.Success)
            {
                 ObjectStatus = proxReading.ObjectDetected;
            }
            return ObjectStatus;
        }
    }
}
