// Stand-in for MvvmCross (package MvvmCross): the navigation contract.
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel;

        /// <summary>
        /// The presentation bundle's values go to the presenter with the request. A navigation
        /// cancelled before the view model is shown gives false and shows nothing.
        /// </summary>
        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>;

        Task<bool> Close(IMvxViewModel viewModel);
    }
}
