/*
 * Presents a help menu with an optional retry-unlock choice, a help-centre choice and a
 * call-support choice, then runs the behaviour for whichever one the user picks.
 * ShowGetHelpPopover stores the caller first, because Title and Description are computed from it
 * on every read. It then rebuilds ContentItems and passes it to the popover service, which returns
 * the chosen index. That index is mapped back to the same behaviours that the items' ClickCommands
 * also run. The mapping depends on whether the retry item was placed at the front of the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.CustomerSupport;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;

namespace MelriFen.Core.ViewModels.Reservation;

public class GetHelpPopoverViewModel : BaseViewModel
{
    private readonly IPopoverService _popoverService;
    private readonly ICountryManager _countryManager;
    private readonly ICustomerSupportProvider _customerSupportProvider;
    private readonly IReservationService _reservationService;
    /// <summary>
    /// Replaced on every ShowGetHelpPopover call. It must be set before Title or Description is
    /// read, because both are computed from it on each access.
    /// </summary>
    private GetHelpPopoverCaller _caller;

    public GetHelpPopoverViewModel(ICountryManager countryManager, IPopoverService popoverService, ICustomerSupportProvider csProvider, IReservationService reservationService)
    {
        _popoverService = popoverService;
        _countryManager = countryManager;
        _customerSupportProvider = csProvider;
        _reservationService = reservationService;
        ContentItems = new List<GetHelpOptionItemViewModel>();
    }

    public string Title => GetTitle(_caller);
    public string Description => GetSubtitle(_caller);
    public List<GetHelpOptionItemViewModel> ContentItems { get; private set; }
    public event EventHandler OnClose;

    public async Task ShowGetHelpPopover(GetHelpPopoverCaller caller)
    {
        await ShowGetHelpPopover(caller, false);
    }

    public async Task ShowGetHelpPopover(GetHelpPopoverCaller caller, bool retryUnlock)
    {
        _caller = caller;
        // The same list instance is cleared and refilled, so repeated calls do not add items on
        // top of the previous ones.
        ContentItems.Clear();
        // When the retry option is requested it is inserted first, which moves every other
        // option's index up by one.
        if (retryUnlock)
        {
            ContentItems.Add(new GetHelpOptionItemViewModel
            {
                Title = "ReservationDrawerViewModel.HelpPopoverRetryUnlockTitle".GetTranslated(),
                SubTitle = "ReservationDrawerViewModel.HelpPopoverRetryUnlockSubTitle".GetTranslated(),
                Icon = "ico_lock",
                ClickCommand = new AsyncCommand(RetryUnlockCommandBehaviour)
            });
        }

        // The help-centre and call-support options are always added. Only the final one is marked
        // IsLast.
        ContentItems.AddRange(new List<GetHelpOptionItemViewModel>
        {
            new()
            {
                Title = "ReservationDrawerViewModel.HelpPopoverGoToHelpCenterTitle".GetTranslated(),
                SubTitle = "ReservationDrawerViewModel.HelpPopoverGoToHelpCenterSubTitle".GetTranslated(),
                Icon = "ico_help",
                ClickCommand = new AsyncCommand(OpenHelpBehaviour)
            },
            new()
            {
                Title = "ReservationDrawerViewModel.HelpPopoverCallSupportTitle".GetTranslated(),
                SubTitle = "ReservationDrawerViewModel.HelpPopoverCallSupportSubTitle".GetTranslated(),
                Icon = "ico_phone",
                ClickCommand = new AsyncCommand(CallToSupportBehaviour),
                IsLast = true
            }
        });
        // A null result ends the method without running any behaviour. Any non-null index is
        // dispatched below.
        int? result = await _popoverService.ShowItemsPopover(Title, Description, ContentItems);
        if (result != null)
        {
            switch (result)
            {
                // Index 0 is the retry option when retryUnlock is true and the help centre
                // otherwise. For example, picking the first item with retryUnlock false opens the
                // help centre.
                case 0:
                    {
                        if (retryUnlock)
                        {
                            await RetryUnlockCommandBehaviour();
                        }
                        else
                        {
                            await OpenHelpBehaviour();
                        }

                        break;
                    }
                // Index 1 moves by one slot: it is the help centre when the retry item is present,
                // and call support when it is not.
                case 1:
                    {
                        if (retryUnlock)
                        {
                            await OpenHelpBehaviour();
                        }
                        else
                        {
                            await CallToSupportBehaviour();
                        }
                        break;
                    }

                // Index 2 exists only when three items were shown, which means retryUnlock was
                // true.
                case 2:
                    {
                        await CallToSupportBehaviour();
                        break;
                    }
                // Any index outside 0 to 2 throws, including 2 when only two items were shown.
                default:
                    throw new ArgumentOutOfRangeException("selectedItemIndex");
            }
        }
    }

    /// <summary>
    /// Starts the unlock and a 2000 ms delay together and shows progress until both finish, so the
    /// indicator stays up for at least two seconds. OnClose is raised before the wait, letting
    /// listeners close the popover while progress is shown.
    /// </summary>
    private async Task RetryUnlockCommandBehaviour()
    {
        Task<ApiResponse> reservationCompleteTask = _reservationService.UnlockAsync();
        Task delayTask = Task.Delay(2000);
        Task resultTask = Task.WhenAll(reservationCompleteTask, delayTask);
        OnClose?.Invoke(this, EventArgs.Empty);

        await CommonService.NotificationService.ProgressAsync("MinimalTripPricePopoverViewModel.ProgressTitleUnlock".GetTranslated(),
            "MinimalTripPricePopoverViewModel.ProgressMessageUnlock".GetTranslated(), resultTask);

        // Result is read after the progress call returns. It blocks only if the unlock task has
        // not completed by then.
        ApiResponse response = reservationCompleteTask.Result;

        EventTracker.RetryUnlockFromHelp();

        if (!response.Success)
        {
            await CommonService.NotificationService.ErrorAsync(response);
        }
    }

    /// <summary>
    /// Any caller value other than CodeVerification, including undefined ones, gets the reservation
    /// title. GetSubtitle uses the same fallback for the description.
    /// </summary>
    private static string GetTitle(GetHelpPopoverCaller caller)
    {
        return caller switch
        {
            GetHelpPopoverCaller.Reservation => "ReservationDrawerViewModel.HelpPopoverTitle".GetTranslated(),
            GetHelpPopoverCaller.CodeVerification => "GetHelpPopoverViewModel.CodeVerificationTitle".GetTranslated(),
            _ => "ReservationDrawerViewModel.HelpPopoverTitle".GetTranslated()
        };
    }

    private static string GetSubtitle(GetHelpPopoverCaller caller)
    {
        return caller switch
        {
            GetHelpPopoverCaller.Reservation => "ReservationDrawerViewModel.HelpPopoverDescription".GetTranslated(),
            GetHelpPopoverCaller.CodeVerification => "GetHelpPopoverViewModel.CodeVerificationSubtitle".GetTranslated(),
            _ => "ReservationDrawerViewModel.HelpPopoverDescription".GetTranslated()
        };
    }

    /// <summary>
    /// Dials the support number from the current country config. The call-tracking event is
    /// recorded only when Open does not throw. On an exception it logs, shows a generic error and
    /// returns false.
    /// </summary>
    private async Task<bool> CallToSupportBehaviour()
    {
        try
        {
            PhoneDialer.Open(_countryManager.CurrentCountryConfig.SupportPhoneNumber);
            EventTracker.HelpCallClicked();
            return true;
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message);
            await CommonService.NotificationService.UnknownErrorAsync();
            return false;
        }
    }

    /// <summary>
    /// The no-network notice does not stop the method, and it still tries to open help afterwards.
    /// Users logged in with a passcode get the in-app support provider's home. Everyone else gets
    /// the FAQ in an external browser.
    /// </summary>
    private async Task OpenHelpBehaviour()
    {
        if (!NetworkService.IsNetworkAvailable)
        {
            await CommonService.NotificationService.InfoAsync("noNetworkMessage".GetTranslated());
        }

        try
        {
            if (CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode)
            {
                _customerSupportProvider.OpenHome();
            }
            else
            {
                // The English FAQ URL is used only when the UI culture name is exactly "en-US", so
                // "en-GB" gets SupportFaqAddress.
                await Browser.OpenAsync(CultureInfo.CurrentUICulture.Name == "en-US" ? _countryManager.CurrentCountryConfig.SupportFaqEnUrl : _countryManager.CurrentCountryConfig.SupportFaqAddress , BrowserLaunchMode.External);
            }
        }
        catch (Exception ex)
        {
            Logger.Error(ex.Message);
            await CommonService.NotificationService.UnknownErrorAsync();
        }
        finally
        {
            // Placed in finally, so the FAQ-opened event is tracked even when opening fails.
            EventTracker.HelpFaqOpened();
        }
    }
}
