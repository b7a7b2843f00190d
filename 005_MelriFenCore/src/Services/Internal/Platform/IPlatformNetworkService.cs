/*
 * Network contract with a read-only availability flag and a separate Initialize call.
 */
namespace MelriFen.Core.Services.Internal.Platform
{
    public interface IPlatformNetworkService
    {
        bool IsNetworkAvailable { get; }

        void Initialize();
    }
}
