// Stand-in for MvvmCross (package MvvmCross): the navigation contract.
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel;

        /// <summary>
        /// The presentation bundle's values go to the presenter with the request.
        /// </summary>
        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null)
            where TViewModel : IMvxViewModel<TParameter>;

        Task<bool> Close(IMvxViewModel viewModel);
    }
}
