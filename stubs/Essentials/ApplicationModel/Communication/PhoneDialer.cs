// Stand-in for Microsoft.Maui.ApplicationModel.Communication.PhoneDialer: the number goes to the
// phone's dialer (for now: printed).
namespace Microsoft.Maui.ApplicationModel.Communication
{
    public static class PhoneDialer
    {
        public static void Open(string number) => DeviceLog.Print($"dial: {number}");
    }
}
