/*
 * Platform bridge that applies a consent flag synchronously and returns a bool.
 */
namespace MelriFen.Core.Services.Internal.Platform
{
    public interface IFirebaseAnalyticsConsents
    {
        bool SetConsents(bool isGranted);
    }
}
