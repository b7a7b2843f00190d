// Stand-in for Plugin.Permissions: opening the app's settings goes to the phone (for now: printed).
using System;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }

    public partial class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new();

        public bool OpenAppSettings()
        {
            Console.WriteLine("[device] open app settings");
            return true;
        }
    }
}
