/*
 * Overlay contract: Open takes a PasscodeOverlayViewModel and returns a bool task, Close is
 * synchronous, and IsVisible is read-only.
 */
using System.Threading.Tasks;
using MelriFen.Core.ViewModels.Authorize;

namespace MelriFen.Core.Services.Internal.Platform
{
    public interface IPasscodeOverlayService
    {
        bool IsVisible { get; }

        Task<bool> Open(PasscodeOverlayViewModel viewModel);

        void Close();
    }
}
