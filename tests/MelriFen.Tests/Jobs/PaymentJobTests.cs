/*
 * End-to-end payment tests that share the "Jobs" collection host, which signs users in and exposes
 * a presenter and a backing store. Each test signs in first, then drives services from the
 * MvvmCross container or screens built by ViewModelLoader. Results are checked on the screen and
 * then re-read from a service or the store. Screens load asynchronously, so tests wait with
 * Eventually until IsLoading clears.
 */
using System.Net;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CreditCards;
using MelriFen.Core.Services.Business.Wallet;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile.Discounts;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using MelriFen.Core.ViewModels.Profile.Payments;
using MvvmCross;
using Xunit;
using static MelriFen.Tests.Jobs.JobsHost;

namespace MelriFen.Tests.Jobs;

/// <summary>
/// Paying: a card, the wallet, discount codes, loyalty gifts.
/// </summary>
[Collection("Jobs")]
public class PaymentJobTests(JobsHost host)
{
    /// <summary>
    /// Resolves from the global MvvmCross container, so services are shared with the screens under
    /// test.
    /// </summary>
    private static T Get<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

    [Fact]
    public async Task A_card_added_on_the_bank_page_becomes_the_default_card()
    {
        await host.SignIn();
        var cards = Get<ICreditCardService>();
        var started = await cards.RegisterSebCardAsync();
        Ok(started);

        // The user fills in the bank's page, which sends the web view to the address the app waits for.
        using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        // With redirects off, the bank's redirect response is seen and its Location checked
        // instead of being followed.
        var page = await browser.GetAsync(started.Result.PaymentLink);
        Assert.Equal(HttpStatusCode.Redirect, page.StatusCode);
        Assert.StartsWith(AppSettingsViewModel.Instance.MelriFenSebAppRedirectUrl, page.Headers.Location!.ToString());
        // The Uid from the started registration ties the finish call to it; only then does the
        // card exist.
        Ok(await cards.FinishSebCardAsync(started.Result.Uid));

        // Single fails on zero or several cards, so the signed-in user must start with none.
        var card = Assert.Single(cards.CreditCards);
        Assert.Same(card, cards.DefaultCreditCard);
    }

    [Fact]
    public async Task The_debt_paid_from_its_popover_leaves_the_user_free_of_debt()
    {
        await host.SignInSeeded("+37069990001");
        var profile = Get<IUserProfileService>();
        // The seeded user starts in debt; each update returns freshly fetched profile data.
        Assert.True((await profile.RequestUserProfileDataUpdate()).IsInDebt);

        // The pop-over that the blocking notice's "pay now" opens.
        var pay = ViewModelLoader.Load<PayAllDebtPopoverViewModel>();
        pay.SetDebtValue(profile.ProfileData.DebtAmount);
        // The amount is formatted with two decimals in the current culture, e.g. 24.6 becomes
        // 24.60.
        Assert.Equal($"Pay {24.6m:F2} € of unpaid trips?", pay.AlertTitle);
        // The first action button is the pay action.
        await pay.AlertActionButtons[0].Command.ExecuteAsync();

        Assert.Equal(PopoverState.Success, pay.State);
        Assert.False((await profile.RequestUserProfileDataUpdate()).IsInDebt);
    }

    [Fact]
    public async Task Wallet_deposit_typed_with_a_comma_is_added_to_the_wallet()
    {
        await host.SignInDriver();
        var screen = ViewModelLoader.Load<AddToWalletViewModel>();
        // A comma separator must parse to 12.5.
        screen.Amount = "12,50";

        await screen.AddToWalletCommand.ExecuteAsync();

        Assert.Equal(12.5, (await Get<IWalletService>().GetWalletAsync()).Result.CurrentAmount);
    }

    [Fact]
    public async Task A_discount_code_added_shows_on_the_discounts_screen()
    {
        var user = await host.SignIn();
        var discounts = ViewModelLoader.Load<DiscountsViewModel>();
        Assert.True(await Eventually(() => !discounts.IsLoading));
        Assert.IsType<CashbackCouponItemViewModel>(Assert.Single(discounts.Discounts));

        await discounts.AddDiscountCommand.ExecuteAsync();
        // The presenter records every shown screen; Last takes the add screen just opened.
        var add = host.Presenter.Shown.OfType<AddDiscountViewModel>().Last();
        add.DiscountCode = "WELCOME10";
        await add.AddDiscountCommand.ExecuteAsync();

        Assert.True(await Eventually(() => discounts.Discounts.OfType<DiscountItemViewModel>().Any()));
        // Checks the store itself: the user's single valid discount has value 10.
        Assert.Equal(10, host.InStore(s => s.ValidDiscounts(user).Single().Value));
    }

    [Fact]
    public async Task Loyalty_gifts_switched_off_stay_off_on_the_loyalty_screen()
    {
        await host.SignIn();
        var loyalty = ViewModelLoader.Load<LoyaltyDetailsViewModel>();
        Assert.True(await Eventually(() => !loyalty.IsLoading));
        Assert.True(loyalty.UseLoyaltyGifts);
        Assert.Contains("Bronze", loyalty.ReachedLoyaltyLevelTitleLabel);

        await loyalty.UpdateLoyaltyGiftUsageCommand.ExecuteAsync();

        // A fresh screen reloads from the backend, proving the switch persisted.
        var reopened = ViewModelLoader.Load<LoyaltyDetailsViewModel>();
        Assert.True(await Eventually(() => !reopened.IsLoading));
        Assert.False(reopened.UseLoyaltyGifts);
    }
}
