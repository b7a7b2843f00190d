/*
 * Matrix entry for the custom package option. It carries no value and uses the click command
 * supplied by its owner directly; its IsSelected raises no notification.
 */
using MelriFen.Core.Mvvm;


namespace MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems
{
    public class PricingPackagesCustomPackageItemViewModel : IPricingPackagesMatrixItemViewModel
    {
        public PricingPackagesCustomPackageItemViewModel(
            AsyncCommand clickCommand)
        {
            ClickCommand = clickCommand;
        }

        public bool IsSelected { get; set; }
        public AsyncCommand ClickCommand { get; private set; }
    }
}
