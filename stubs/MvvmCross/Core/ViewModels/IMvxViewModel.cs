// Stand-in for MvvmCross (package MvvmCross): the view model contract.
using System.Threading.Tasks;

namespace MvvmCross.ViewModels
{
    /// <summary>
    /// Navigation calls Prepare and then Initialize; the view (or, with no presenter, the
    /// navigation service) calls the View* methods as the screen goes through its life.
    /// </summary>
    public interface IMvxViewModel
    {
        void Prepare();

        Task Initialize();

        void ViewCreated();

        void ViewAppearing();

        void ViewAppeared();

        void ViewDisappearing();

        void ViewDisappeared();

        void ViewDestroy(bool viewFinishing = true);
    }

    public interface IMvxViewModel<in TParameter> : IMvxViewModel
    {
        void Prepare(TParameter parameter);
    }
}
