// Stand-in for Microsoft.Maui.ApplicationModel.Permissions: a permission is denied until the app
// asks for it; the phone's user then grants it (printed). The phone keeps its grants (see DeviceStore).
using System.Threading.Tasks;
using Microsoft.Maui.Storage;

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
        private static DeviceStore Granted => DeviceStore.Named("permissions");

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new() =>
            Task.FromResult(Granted.Get(typeof(TPermission).Name) != null ? PermissionStatus.Granted : PermissionStatus.Denied);

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            var name = typeof(TPermission).Name;
            if (Granted.Get(name) == null)
            {
                Granted.Set(name, "granted");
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
