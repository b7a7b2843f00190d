/*
 * Fixed pair of an optional number to prefill, which may be null, and the CustomPackageFocusField
 * to focus.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems
{
    public class PricingPackagesCustomPrefilledItemViewModel
    {
        public PricingPackagesCustomPrefilledItemViewModel(int? prefilledValue, CustomPackageFocusField focusField)
        {
            PrefilledValue = prefilledValue;
            FocusField = focusField;
        }


        public int? PrefilledValue { get; }
        public CustomPackageFocusField FocusField { get; }
    }
}
