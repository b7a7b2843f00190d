/*
 * Exposes the app version as a read-only string.
 */
namespace MelriFen.Core.Services.Internal
{
    public interface IAppVersionProvider
    {
        string AppVersion { get; }
    }
}
