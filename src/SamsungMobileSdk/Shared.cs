/*
 * Wraps the SDK library's version call. GetVersion lets the native call fill version by reference
 * and turns the returned pointer into a UTF-16 string.
 */
using System;
using System.Runtime.InteropServices;

namespace SamsungMobileSdk
{
    public class Shared
    {
        public const string SamsungMobileSDKDllName = "SamsungMobileSDK_2.dll";
        
        
        [DllImport(SamsungMobileSDKDllName)]
        private static extern IntPtr SmiGetSdkVersion(ref SdkVersion version);
        
        public static string GetVersion(ref SdkVersion version)
        {
            return Marshal.PtrToStringUni(SmiGetSdkVersion(ref version));
        }

    }
}
