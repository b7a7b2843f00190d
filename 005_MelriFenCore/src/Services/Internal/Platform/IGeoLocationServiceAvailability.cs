/*
 * Platform contract for location. Availability, permission and the no-GPS dialog are async and
 * return bool, while the service and precision checks and the activation request are synchronous.
 */
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.Platform
{
    public interface IGeoLocationServiceAvailability
    {
        Task<bool> IsLocationAvailable();
        bool IsServiceEnabled();
        Task<bool> ArePermissionsGranted();
        bool IsPreciseLocationEnabled();
        void RequestForActivation();
        Task<bool> ShowNoGpsUserDialog();
    }
}
