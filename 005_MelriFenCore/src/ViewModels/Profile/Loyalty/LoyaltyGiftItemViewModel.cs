using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross;
using System;
using System.Globalization;

namespace MelriFen.Core.ViewModels.Profile.Loyalty;

/// <summary>
/// Represents a view model for a loyalty gift item.
/// </summary>
public class LoyaltyGiftItemViewModel : ICouponItemViewModel
{
    private const string BackgroundColorHexCode = "#FAF9FA";
    private const string LoyaltyIconPath = "loyalty_cashback";

    private readonly ICountryManager _countryManager;
    private readonly LoyaltyProgramGiftDto _loyaltyGift;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoyaltyGiftItemViewModel"/> class.
    /// </summary>
    /// <param name="loyaltyGift">The loyalty program gift DTO.</param>
    public LoyaltyGiftItemViewModel(LoyaltyProgramGiftDto loyaltyGift)
    {
        _loyaltyGift = loyaltyGift;
        // The country manager comes from the container instead of the constructor, so MvvmCross
        // IoC must be set up before any gift item is created.
        _countryManager = Mvx.IoCProvider.Resolve<ICountryManager>();
    }

    /// <summary>
    /// Gets the value label.
    /// </summary>
    public string ValueLabel => $"{_loyaltyGift.RemainingValue} {_countryManager.CurrentCountryConfig.CurrencySymbol}";

    /// <summary>
    /// Gets the duration left label.
    /// </summary>
    public string DurationLeftLabel => GetRemainingTimeLabel();

    /// <summary>
    /// Gets the info label.
    /// </summary>
    public string InfoLabel => GetEarnedOnLabel();

    /// <summary>
    /// Gets the icon path.
    /// </summary>
    public string IconPath => LoyaltyIconPath;

    /// <summary>
    /// Gets the background color hex.
    /// </summary>
    public string BackgroundColorHex => BackgroundColorHexCode;

    /// <summary>
    /// Gets the label indicating when the loyalty gift was earned.
    /// </summary>
    /// <returns>The label indicating when the loyalty gift was earned.</returns>
    private string GetEarnedOnLabel()
    {
        string month = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(_loyaltyGift.CreatedAt.Month);

        // Only cultures whose parent is "en" get a capital first letter; other languages keep the
        // casing that the culture returns for month names.
        if (CultureInfo.CurrentCulture.Parent.Name.Equals("en", StringComparison.OrdinalIgnoreCase))
        {
            month = month.FirstLetterToUpper();
        }

        // The translated format gets the month name as {0}, the day as {1} and the 24-hour time as
        // {2}, for example "March", 5, "14:07".
        return string.Format("LoyaltyGiftItemViewModel.EarnedOn".GetTranslated(),
            month,
            _loyaltyGift.CreatedAt.Day,
            _loyaltyGift.CreatedAt.ToString("HH:mm"));
    }

    /// <summary>
    /// Gets the label indicating the remaining time until the loyalty gift expires.
    /// </summary>
    /// <returns>The label indicating the remaining time until the loyalty gift expires.</returns>
    private string GetRemainingTimeLabel()
    {
        // Local time is used, so ValidTo is taken to be local too; a past ValidTo gives a negative
        // span that drops through to the minutes branch and shows a negative count.
        TimeSpan remainingTime = _loyaltyGift.ValidTo - DateTime.Now;
        // TimeSpan.Days counts whole days only, so 10 days 23 hours still counts as 10 and gets
        // the countdown text rather than the expiry date.
        if (remainingTime.Days <= 10)
        {
            // Checked from days down to hours to minutes, so one unit is shown: 2 days 5 hours
            // shows "2 days"; 0 days 3 hours shows "3 hours".
            if (remainingTime.Days > 0)
            {
                return string.Format("LoyaltyGiftItemViewModel.RemainingTimeDay".GetTranslated(), remainingTime.Days);
            }
            else if (remainingTime.Hours > 0)
            {
                return string.Format("LoyaltyGiftItemViewModel.RemainingTimeHour".GetTranslated(),
                    remainingTime.Hours);
            }

            return string.Format("LoyaltyGiftItemViewModel.RemainingTimeMin".GetTranslated(),
                remainingTime.Minutes);
        }

        return string.Format("LoyaltyGiftItemViewModel.TimeExpiresOn".GetTranslated(), _loyaltyGift.ValidTo.MakeShortFormatWithHour());
    }
}
