/*
 * Selectable matrix item: IsSelected is settable and ClickCommand is an AsyncCommand.
 */
using MelriFen.Core.Mvvm;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems
{
    public interface IPricingPackagesMatrixItemViewModel
    {
        bool IsSelected { get; set; }
        AsyncCommand ClickCommand { get; }
    }
}
