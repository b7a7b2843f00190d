/*
 * Holds one priced line of a trip's history: a title and an amount formatted with a currency
 * symbol.
 */
namespace MelriFen.Core.ViewModels.Profile.MyTrips;

public class TripHistoryPricingItemViewModel
{
    private readonly double _pricingValue;
    private readonly string _currencySymbol;

    public TripHistoryPricingItemViewModel(string title, double pricingValue, string currencySymbol)
    {
        Title = title;
        _pricingValue = pricingValue;
        _currencySymbol = currencySymbol;
    }

    public string Title { get; }
    public string PricingValue => FormatPricingValue();

    private string FormatPricingValue()
    {
        // For example, 3 with "€" becomes "3.00 €", using the current culture's decimal separator.
        return $"{_pricingValue:0.00} {_currencySymbol}";
    }
}
