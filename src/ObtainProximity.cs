/*
 * Queries the proximity sensor through the SDK. A result of 0 returns the sensed ObjectDetected;
 * any other result marks the cached reading as detected but returns false.
 */
using SamsungMobileSdk;

namespace Bramevel._0
{
    class ObtainProximity
    {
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
                _proximity.ObjectDetected = true;
                return false;
            }
        }

    }
}
