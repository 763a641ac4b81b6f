/*
 * P/Invoke declarations for the native library named by Shared.SamsungMobileSDKDllName. One call
 * reads orientation into a struct of three Int16 angles, and the other reads whether an object is
 * near.
 */
using System;
using System.Runtime.InteropServices;

namespace SamsungMobileSdk
{
    public class MyOrientation
    {
        [DllImport(Shared.SamsungMobileSDKDllName, EntryPoint = "Smi3DOrientationGetPosition")]
        public static extern SmiResultCode GetPosition(ref Vector position);

        public struct Vector
        {
            public Int16 heading;
            public Int16 pitch;
            public Int16 roll;
        }
    }

    public class ProximitySensor
    {
        [DllImport(Shared.SamsungMobileSDKDllName, EntryPoint = "SmiProximitySensorIsObjectNear")]
        public static extern SmiResultCode GetProximity(ref Proximity thisproximity);

        /// <summary>
        /// A bool field is marshalled as a 4-byte Win32 BOOL by default.
        /// </summary>
        public struct Proximity
        {
            public bool ObjectDetected;
        }
    }
}
