/*
 * Exposes device and store identifiers as strings, some through methods and some through
 * properties.
 */
namespace MelriFen.Core.Services.Internal
{
    public interface IDevice
    {
        string GetString();

        string GetStoreName { get; }

        string AppStoreId { get; }

        string GetDeviceId();

        string MapId { get; }
    }
}
