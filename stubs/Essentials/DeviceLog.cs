// Stand-in for the phone's answer to Essentials requests (browser, dialer, share…): the device
// stand-in shows them; here they are printed as one line each.
using System;

namespace Microsoft.Maui
{
    internal static class DeviceLog
    {
        public static void Print(string line) => Console.WriteLine("[device] " + line);
    }
}
