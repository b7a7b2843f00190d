/*
 * Exposes a fragment's view model typed as IBaseViewModel.
 */
using MelriFen.Core.ViewModels;

namespace MelriFen.Android.Views;

public interface IBaseFragment
{
    IBaseViewModel MyViewModel { get; }
}
