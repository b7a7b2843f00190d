/*
 * Platform bridge with SDK initialization and an async consent update that returns a bool.
 */
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.Platform
{
    public interface IFacebookConsents
    {
        void InitializeSDK();
        Task<bool> SetConsents(bool isGranted);
    }
}
