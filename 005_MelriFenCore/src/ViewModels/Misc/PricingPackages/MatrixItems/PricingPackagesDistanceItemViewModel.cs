/*
 * Matrix cell for a distance. The raw integer goes into OriginalValue and its plain string into
 * Value, and Measure gets the translated kilometre label.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;


namespace MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems
{
    public class PricingPackagesDistanceItemViewModel : BasePricingPackagesMatrixItemViewModel
    {
        public PricingPackagesDistanceItemViewModel(int value,
            AsyncCommand<IPricingPackagesMatrixValueItemViewModel> clickCommand) : base(clickCommand)
        {
            OriginalValue = value;
            ParseValue(value);
        }

        private void ParseValue(int value)
        {
            // No unit conversion is made: 150 gives the Value "150".
            Value = value.ToString();
            Measure = LanguageExtensions.GetTranslated("PricingPackageViewModel.Km");
        }
    }
}
