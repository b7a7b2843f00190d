namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Names of the places logged around the driver's licence SDK.
    /// </summary>
    public static class Logs
    {
        public const string DRIVERS_LICENSE_SDK = "DriversLicenseSdk";
        public const string SDK_END = "SdkEnd";
    }
}
