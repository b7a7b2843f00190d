// Stand-in for MvvmCross (package MvvmCross): the navigation event arguments a view model load may
// be handed. Navigation here raises no events, so loads are handed none.
namespace MvvmCross.Navigation.EventArguments
{
    public interface IMvxNavigateEventArgs
    {
    }
}
