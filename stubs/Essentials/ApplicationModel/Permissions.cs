// Stand-in for Microsoft.Maui.ApplicationModel.Permissions: a permission is denied until the app
// asks for it; the phone's user then grants it (printed).
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
    }

    public static class Permissions
    {
        private static readonly ConcurrentDictionary<string, bool> Granted = new();

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(Granted.ContainsKey(typeof(TPermission).Name) ? PermissionStatus.Granted : PermissionStatus.Denied);

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            var name = typeof(TPermission).Name;
            if (Granted.TryAdd(name, true))
            {
                DeviceLog.Print($"permission asked: {name}, granted");
            }

            return Task.FromResult(PermissionStatus.Granted);
        }

        public abstract class BasePermission
        {
        }

        public class Camera : BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class Photos : BasePermission
        {
        }
    }
}
