// Stand-in for MvvmCross (package MvvmCross): the presenter contract that a platform implements.
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters
{
    /// <summary>
    /// Navigation hands every request here: Show with an MvxViewModelInstanceRequest holding the
    /// prepared view model, Close with the view model to take away. The shown view calls the view
    /// model's View* life-cycle methods.
    /// </summary>
    public interface IMvxViewPresenter
    {
        Task<bool> Show(MvxViewModelRequest request);

        Task<bool> Close(IMvxViewModel viewModel);
    }
}
