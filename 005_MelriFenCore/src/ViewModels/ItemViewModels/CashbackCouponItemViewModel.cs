/*
 * Presents the loyalty cashback balance as a coupon row. Its two commands do not change any state;
 * they raise Clicked and UsageToggled so that the owner can act. UseLoyaltyGifts is seeded from
 * the DTO at construction and changes only when something sets it.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.ViewModels.ItemViewModels;

public class CashbackCouponItemViewModel : BaseViewModel, ICouponItemViewModel
{
    private readonly LoyaltyProgramFullInformationDto _loyaltyProgramFullInformationDto;

    private bool _useLoyaltyGifts;
    private bool _isUsageToggleEnabled;

    public CashbackCouponItemViewModel(LoyaltyProgramFullInformationDto loyaltyProgramFullInformationDto)
    {
        // Written to the field directly, so no change notification is raised at construction.
        _isUsageToggleEnabled = true;
        _loyaltyProgramFullInformationDto = loyaltyProgramFullInformationDto;

        UseLoyaltyGifts = _loyaltyProgramFullInformationDto.UseLoyaltyGifts;

        OpenLoyaltyDetailsCommand = new MvxCommand(OpenLoyaltyDetailsCommandBehavior);
        UpdateLoyaltyGiftUsageCommand = new MvxCommand(UpdateLoyaltyGiftUsageCommandBehavior);
    }

    public event EventHandler Clicked;

    public event EventHandler<bool> UsageToggled;

    public IMvxCommand OpenLoyaltyDetailsCommand { get; set; }

    public IMvxCommand UpdateLoyaltyGiftUsageCommand { get; set; }

    public string IconPath { get; private set; }

    public string DurationLeftLabel { get; private set; }

    public string BackgroundColorHex { get; private set; }

    public string ValueLabel => GetCashbackBalanceLabel();

    public string InfoLabel => LanguageExtensions.GetTranslated("DiscountsViewModel.CashbackSwitchInfo");

    public bool UseLoyaltyGifts
    {
        get => _useLoyaltyGifts;
        set => SetProperty(ref _useLoyaltyGifts, value);
    }

    public bool IsUsageToggleEnabled
    {
        get => _isUsageToggleEnabled;
        set => SetProperty(ref _isUsageToggleEnabled, value);
    }

    private void OpenLoyaltyDetailsCommandBehavior() => Clicked?.Invoke(this, EventArgs.Empty);

    private void UpdateLoyaltyGiftUsageCommandBehavior()
    {
        // Sends the requested new value, the inverse of the current one, without flipping
        // UseLoyaltyGifts; applying it is left to the handler.
        UsageToggled?.Invoke(this, !UseLoyaltyGifts);
    }

    /// <summary>
    /// Formats the translated balance template, falling back to 0 when the DTO or its balance is
    /// null.
    /// </summary>
    private string GetCashbackBalanceLabel()
        => string.Format(
            LanguageExtensions.GetTranslated("DiscountsViewModel.CashbackBalance"),
            // Take the balance from _loyaltyProgramFullInformationDto instead of from the user profile, because it is updated in here only when switching on/off the loyalty option
            _loyaltyProgramFullInformationDto?.BalanceOfValidGifts ?? 0);
}
