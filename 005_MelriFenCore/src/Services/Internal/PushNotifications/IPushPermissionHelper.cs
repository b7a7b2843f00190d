/*
 * A single async request for push permission that returns a bool.
 */
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.PushNotifications
{
    public interface IPushPermissionHelper
    {
        Task<bool> RequestPermission();
    }
}
