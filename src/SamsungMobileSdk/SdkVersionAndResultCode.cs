namespace SamsungMobileSdk
{
     // This structure represents the SDK version
    public struct SdkVersion
    {
        /* MAJOR_VERSION.minor_version.patch */
        public uint major;
        public uint minor;
        public uint patch;
    };

    // Result codes of Smack library functions
    public enum SmiResultCode
    {
        /// <summary>
        /// Codes below 0x10000000 are general. The higher blocks are specific to haptics and LEDs.
        /// </summary>
        Success = 0,               /* Operation was completed successfully */
        Unknown = 1,               /* Unknown error */
        DeviceNotFound = 2,
        DeviceDisabled = 3,
        PermissionDenied = 4,      /* Permission denied to use Haptics or LED DLLs */
        InvalidParameter = 5,
        CannotActivateServer = 6,  /* The Smack service could not be activated */
        /// <summary>
        /// Haptic handle errors mean a handle was not valid or the supply of handles was used up.
        /// </summary>
        HapticsInvalidHandle = 0x10020000,
        HapticsOutOfHandles = 0x10020001,
        LedColorNotSupported = 0x10030000
    };
}
