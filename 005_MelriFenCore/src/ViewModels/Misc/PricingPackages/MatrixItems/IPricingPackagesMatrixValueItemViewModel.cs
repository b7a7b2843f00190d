/*
 * Adds a read-only int OriginalValue to the selectable matrix item contract.
 */
namespace MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems
{
    public interface IPricingPackagesMatrixValueItemViewModel : IPricingPackagesMatrixItemViewModel
    {
        int OriginalValue { get; }
    }
}
