/*
 * Shows one carpool listing, chosen by the id given to Prepare, and lets a driver handle seat
 * requests and edit the listing while a passenger requests or cancels a seat and opens chats.
 * Prepare must run before Initialize, which subscribes to the passcode message and starts the
 * first load; ViewDestroy removes that subscription. Nearly every action ends in
 * GetListingDetails, which replaces CarpoolDetails, rebuilds the display rows and raises the
 * derived properties. Before each navigation to a child screen, a NavigationResultMessage
 * subscription is set up. Its result is filtered by NameFor, then either refreshes this screen,
 * closes it or opens another listing.
 */
using Acr.UserDialogs;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Carpool.Chat;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Carpool
{
    /// <summary>
    /// Closes with a bool result: true when the edit screen reports true, false on back or when the
    /// listing fails to load.
    /// </summary>
    public class CarpoolDetailsViewModel : BaseViewModel<CarpoolDetailsViewModel.NavParameter, bool>
    {
        #region Members

        private readonly ICarpoolService _carpoolService;
        private readonly ICountryManager _countryManager;
        /// <summary>
        /// Set only in Prepare and used for every service call here and as the group chat key.
        /// </summary>
        private int _listingId;
        private bool _isLoading;
        /// <summary>
        /// Kept separate from IsLoading so the seat request and cancel actions have their own busy
        /// state.
        /// </summary>
        private bool _isRequestSeatLoading;
        /// <summary>
        /// Kept so ViewDestroy can unsubscribe; the subscription is strong, so the messenger keeps
        /// the handler alive until then.
        /// </summary>
        private MvxSubscriptionToken _passcodeResumeToken;

        #endregion

        #region Properties

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        #region Backing properties

        /// <summary>
        /// Starts true in the constructor and is cleared at the end of GetListingDetails, so the
        /// loader covers the first fetch.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool IsRequestSeatLoading
        {
            get => _isRequestSeatLoading;
            // Also raises IsCancelBtnVisible so the view re-reads the button state whenever a seat
            // action starts or ends.
            set
            {
                SetProperty(ref _isRequestSeatLoading, value);
                RaisePropertyChanged(() => IsCancelBtnVisible);
            }
        }

        #endregion

        /// <summary>
        /// Replaced as a whole by ConstructDetailsList rather than changed in place, which is why
        /// that method raises a change for this property.
        /// </summary>
        public List<CarpoolDetailsItemViewModel> CarpoolDetailsList { get; set; }
        /// <summary>
        /// Holds the last successful response. A failed reload shows an error and closes the screen
        /// but does not clear it.
        /// </summary>
        public CarpoolDetailsDto CarpoolDetails { get; set; }
        /// <summary>
        /// The int argument is a request id passed directly to the carpool service.
        /// </summary>
        public IMvxCommand<int> AcceptRequestCommand { get; set; }
        public IMvxCommand<int> RejectRequestCommand { get; set; }

        public IMvxCommand<CarpoolRequestDto> OpenDirectChatCommand { get; private set; }

        public IMvxCommand OpenChatToDriverCommand { get; private set; }

        public IMvxCommand OpenChatsCommand { get; private set; }

        public IMvxCommand RequestSeatCommand { get; private set; }

        public IMvxCommand CancelSeatCommand { get; private set; }

        public IMvxCommand EditListingCommand { get; private set; }

        /// <summary>
        /// The int argument is the request id, which goes to the reject flow if the remove action
        /// is picked.
        /// </summary>
        public IMvxCommand<int> OpenActionSheetCommand { get; private set; }

        public string RequestsLabel
        {
            // Drivers see the waiting-for-requests text; everyone else sees the no-ride-mates
            // text.
            get
            {
                if (CarpoolDetails.IsDriver)
                {
                    return LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.WaitingForRequests");
                }

                return LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.NoRideMates");
            }
        }

        /// <summary>
        /// True only while the user's request is Pending or Approved; any other status hides the
        /// cancel button.
        /// </summary>
        public bool IsCancelBtnVisible => CarpoolDetails.CarpoolStatus == CarpoolRequestStatus.Pending || CarpoolDetails.CarpoolStatus == CarpoolRequestStatus.Approved;

        #endregion

        #region Constructor

        /// <summary>
        /// Commands are created once here; all are async so the view can await them.
        /// </summary>
        public CarpoolDetailsViewModel(ICarpoolService carpoolService, ICountryManager countryManager)
        {
            _carpoolService = carpoolService;
            _countryManager = countryManager;

            CarpoolDetailsList = new List<CarpoolDetailsItemViewModel>();
            AcceptRequestCommand = new MvxAsyncCommand<int>(AcceptRequestCommandBehavior);
            RejectRequestCommand = new MvxAsyncCommand<int>(RejectRequestCommandBehavior);
            OpenChatsCommand = new MvxAsyncCommand(OpenChatsCommandBehavior);
            OpenDirectChatCommand = new MvxAsyncCommand<CarpoolRequestDto>(OpenDirectChatCommandBehavior);
            RequestSeatCommand = new MvxAsyncCommand(RequestSeatWithConfirmationCommandBehavior);
            CancelSeatCommand = new MvxAsyncCommand(CancelSeatCommandBehavior);
            OpenActionSheetCommand = new MvxAsyncCommand<int>(OpenActionSheetCommandBehavior);
            EditListingCommand = new MvxAsyncCommand(EditListingCommandBehavior);
            OpenChatToDriverCommand = new MvxAsyncCommand(OpenChatToDriverCommandBehavior);
            IsLoading = true;
        }

        #endregion

        /// <summary>
        /// Drops the passcode subscription before base teardown; because it is strong, it would
        /// otherwise outlive the view.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            CommonService.Messenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeResumeToken);
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Also used by GetListingDetails on a failed load, so a load error closes the screen with
        /// false.
        /// </summary>
        protected override Task BackCommandBehaviour()
        {
            return CloseWithResult(false);
        }

        /// <summary>
        /// NameForNavResult lets the caller match this screen's NavigationResultMessage to its own
        /// request.
        /// </summary>
        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
            _listingId = parameter.ListingId;
        }

        #region Overrides

        public override async Task Initialize()
        {
            // A completed passcode flow triggers a fresh load, because data shown before the lock
            // may be stale.
            _passcodeResumeToken = CommonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted, MvxReference.Strong);

            // The first load runs fire-and-forget after 310 ms, so Initialize returns at once;
            // GetListingDetails catches its own exceptions.
            _ = Task.Delay(310).ContinueWith(async e =>
            {
                await GetListingDetails();
            });
           
            await base.Initialize();
        }

        /// <summary>
        /// Shows the loader again and reloads without awaiting; GetListingDetails clears IsLoading
        /// when done.
        /// </summary>
        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            IsLoading = true;
            GetListingDetails();
        }

        /// <summary>
        /// With _isRequestSeat true, a successful reload also shows a toast that reflects the new
        /// status.
        /// </summary>
        private async Task GetListingDetails(bool _isRequestSeat = false)
        {
            try
            {
                ApiResponse<CarpoolDetailsDto> result = await _carpoolService.GetListingDetails(_listingId);
                // Needs both Success and a non-null Result; anything else shows the error and
                // closes the screen.
                if (result.Success && result.Result != null)
                {
                    CarpoolDetails = result.Result;
                    // Rows are rebuilt before the raises below so every binding sees the same new
                    // details.
                    ConstructDetailsList();
                    await RaisePropertyChanged(() => CarpoolDetails);
                    await RaisePropertyChanged(() => RequestsLabel);
                    await RaisePropertyChanged(() => IsCancelBtnVisible);
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(result);
                    await BackCommandBehaviour();
                }

                // Example: after a successful request the status is Pending and the requested-seat
                // toast shows; any other status shows the cancel toast.
                if (_isRequestSeat && result != null && result.Success)
                {
                    UserDialogs.Instance.Toast(CarpoolDetails.CarpoolStatus == CarpoolRequestStatus.Pending ? LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.RequestedSeat") : LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.CancelRequestedSeat"));
                }
                
                // If an exception is thrown before this line, the catch below clears IsLoading.
                IsLoading = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"{nameof(CarpoolDetailsViewModel)}.{nameof(GetListingDetails)}");
                IsLoading = false;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Builds five rows in fixed order: departure, price, remaining seats, vehicle and driver.
        /// The last argument is true only for the driver row. Price uses format 0.##, so 12.50
        /// shows as "12.5" and 10 as "10", followed by the current country's currency symbol.
        /// Departure joins the carpool date format with a 24-hour time, such as ", 08:05". A
        /// vehicle of the MelrifenCar type shows a translated label, and any other type shows the
        /// listing's free-text description.
        /// </summary>
        private void ConstructDetailsList()
        {
            CarpoolDetailsList = new List<CarpoolDetailsItemViewModel>
            {
                new (
                    LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.Departure"),
                    $"{CarpoolDetails.DepartureDateTime.GetCarpoolDateFormat()}, {CarpoolDetails.DepartureDateTime:HH:mm}",
                    "#0A0A0A",
                    false),
                new (
                    LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.SeatPrice"),
                    $"{CarpoolDetails.Price:0.##} {_countryManager.CurrentCountryConfig.CurrencySymbol}",
                    "#0A0A0A",
                    false),
                new (
                    LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.SeatCount"),
                    $"{CarpoolDetails.RemainingSeats}",
                    "#888888",
                    false),
                new (
                    LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.Vehicle"),
                    CarpoolDetails.VehicleType == CarpoolVehicleTypeEnum.MelrifenCar
                        ? LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.MelrifenCar")
                        : CarpoolDetails.VehicleDescription,
                    "#888888",
                    false),
                new (
                    LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.Driver"),
                    CarpoolDetails.DriverName,
                    "#888888",
                    true)
            };
            
            // Needed because the property is given a new list instead of being changed in place.
            RaisePropertyChanged(() => CarpoolDetailsList);
        }

        #region EditListingCommand

        /// <summary>
        /// The loader turns on after 310 ms while the edit screen opens. The subscription is made
        /// before Navigate so the result message cannot arrive unheard. The edit screen gets the
        /// current details, the id, this class name for routing its result, and a true flag.
        /// </summary>
        private async Task EditListingCommandBehavior()
        {
            _ = Task.Delay(310).ContinueWith(t =>
            {
                IsLoading = true;
            });
            
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(
                async msg => await OnCreateCarpoolNavigationResultMessage(msg));
            
            var cd = new CarpoolCreateListingItemViewModel.NavParameter(CarpoolDetails, _listingId, ClassName, true);
            await Navigation.Navigate<CarpoolCreateListingItemViewModel, CarpoolCreateListingItemViewModel.NavParameter>(cd);
        }

        /// <summary>
        /// The base check drops messages meant for other screens. A true result closes this screen
        /// with true; any other result reloads the listing.
        /// </summary>
        private async Task OnCreateCarpoolNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor)) return;

            if (navigationResultMessage?.Parameter == true)
            {
                await CloseWithResult(true);
                return;
            }

            await RefreshDataAfterNavigation();
        }

        #endregion

        #region RequestsForm
        
        #region RejectRequestCommand
        
        /// <summary>
        /// On success the reload clears IsLoading itself, so the method returns early. The error
        /// path and the catch clear it here.
        /// </summary>
        private async Task RejectRequestCommandBehavior(int arg)
        {
            try
            {
                IsLoading = true;
                ApiResponse result = await _carpoolService.RejectRequestToJoinListing(arg);

                if (result.Success)
                {
                    await GetListingDetails();
                    return;
                }

                // IsLoading is cleared on this path and in the catch, so the loader hides after
                // an error.
                await CommonService.NotificationService.ErrorAsync(result);
                IsLoading = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"{nameof(CarpoolDetailsViewModel)}.{nameof(RejectRequestCommandBehavior)}");
                IsLoading = false;
            }
        }
        
        #endregion
        
        #region AcceptRequestCommand
        
        /// <summary>
        /// Same flow as reject but with the accept call; on success the reload clears IsLoading.
        /// </summary>
        private async Task AcceptRequestCommandBehavior(int arg)
        {
            try
            {
                IsLoading = true;
                ApiResponse result = await _carpoolService.AcceptRequestToJoinListing(arg);

                if (result.Success)
                {
                    await GetListingDetails();
                    return;
                }

                await CommonService.NotificationService.ErrorAsync(result);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"{nameof(CarpoolDetailsViewModel)}.{nameof(AcceptRequestCommandBehavior)}");
            }
        }
        
        #endregion

        #region OpenDirectChatCommand

        /// <summary>
        /// The chat id on the request is cast to int for the direct chat, and the passenger's name
        /// is passed for display.
        /// </summary>
        private async Task OpenDirectChatCommandBehavior(CarpoolRequestDto request)
        {
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<CarpoolChatViewModel.NavResult>>(
                async msg => await OnChatNavigationResultMessage(msg));
            await Navigation.Navigate<CarpoolChatViewModel, CarpoolChatViewModel.NavParameter>(
                new CarpoolChatViewModel.NavParameter(ChatHistoryMethodEnum.Direct, (int)request.ChatId, request.PassengerName, ClassName));
        }

        #endregion

        #region OpenChatToDriverCommand

        private async Task OpenChatToDriverCommandBehavior()
        {
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<CarpoolChatViewModel.NavResult>>(
                async msg => await OnChatNavigationResultMessage(msg));

            // ChatToDriverId is nullable. Only a non-null, non-zero value opens a direct chat;
            // null or 0 opens the listing's group chat, keyed by _listingId.
            if (CarpoolDetails.ChatToDriverId is not 0 and not null)
            {
                await Navigation.Navigate<CarpoolChatViewModel, CarpoolChatViewModel.NavParameter>(
                    new CarpoolChatViewModel.NavParameter(ChatHistoryMethodEnum.Direct, (int)CarpoolDetails.ChatToDriverId, CarpoolDetails.DriverName, ClassName));
            }
            else
            {
                await Navigation.Navigate<CarpoolChatViewModel, CarpoolChatViewModel.NavParameter>(
                    new CarpoolChatViewModel.NavParameter(ChatHistoryMethodEnum.Group, _listingId, CarpoolDetails.DriverName, ClassName));
            }
        }
        
        #endregion

        /// <summary>
        /// A chat can ask to open another listing. Example: ListingToOpenId 42 while showing 17
        /// closes this screen and, after 500 ms, opens details for 42. A null id or 17 just
        /// reloads.
        /// </summary>
        private async Task OnChatNavigationResultMessage(NavigationResultMessage<CarpoolChatViewModel.NavResult> navigationResultMessage)
        {
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor)) return;
            if (navigationResultMessage?.Parameter?.ListingToOpenId is not null && navigationResultMessage?.Parameter?.ListingToOpenId != _listingId)
            {
                await Navigation.Close(this);
                await Task.Delay(500);
                // The one-argument NavParameter leaves NameForNavResult empty.
                await Navigation.Navigate<CarpoolDetailsViewModel, CarpoolDetailsViewModel.NavParameter>(
                    new CarpoolDetailsViewModel.NavParameter((int)navigationResultMessage.Parameter.ListingToOpenId));
                return;
            }

            IsLoading = true;
            GetListingDetails();
        }

        #region RequestSeatCommand
        
        /// <summary>
        /// Fetches the user's agreements before a seat request. If any is unconfirmed, the
        /// agreements screen opens and its result is handled in OnAgreementNavigationResultMessage.
        /// An empty list or all confirmed goes straight to the confirmation popup. A failed fetch
        /// shows the error.
        /// </summary>
        private async Task RequestSeatWithConfirmationCommandBehavior()
        {
            try
            {
                var agreementResponse = await _carpoolService.GetAgreements();

                if (agreementResponse.Success)
                {
                    // FirstOrDefault with Confirmed == false returns non-null only if at least one
                    // agreement is unconfirmed.
                    if (agreementResponse.Result.FirstOrDefault(x => x.Confirmed == false) is not null)
                    {
                        NavigationResultMessageToken =
                            CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(
                                async msg => await OnAgreementNavigationResultMessage(msg));
                        
                        var vm = new AgreementsViewModel.NavParameter(true, ClassName);
                        
                        await Navigation.Navigate<AgreementsViewModel, AgreementsViewModel.NavParameter>(vm);
                    }
                    else
                    {
                        await RequestToJoin();
                    }
                    return;
                }

                await CommonService.NotificationService.ErrorAsync(agreementResponse);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"{nameof(CarpoolDetailsViewModel)}.RequestSeatCommandBehavior");
            }
        }

        /// <summary>
        /// On Android, the listing reloads after 310 ms whatever the result. Only a true result,
        /// meaning the agreements were accepted, goes on to the seat confirmation.
        /// </summary>
        private async Task OnAgreementNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor)) return;
            
            if (IsAndroid)
            {
                _ = Task.Delay(310).ContinueWith(async _ =>
                {
                    IsLoading = true;
                    await GetListingDetails();
                });
            }
            
            if (navigationResultMessage?.Parameter == true)
            {
                try
                {
                    await RequestToJoin();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, $"{nameof(CarpoolDetailsViewModel)}.{nameof(OnAgreementNavigationResultMessage)}");
                }
            }
        }

        /// <summary>
        /// Shows a two-button confirmation popup and continues only if AlertAsync returns true. The
        /// request call runs under IsRequestSeatLoading. Success reloads with the status toast;
        /// failure shows the error. The flag is cleared on both paths.
        /// </summary>
        private async Task RequestToJoin()
        {
            var btnConfig = new List<PopoverButtonConfig>
            {
                new (LanguageExtensions.GetTranslated("NotificationsUnderstand"), PopoverButtonActionType.Primary),
                new (LanguageExtensions.GetTranslated("NotificationsCancel"), PopoverButtonActionType.Secondary)
            };

            var result = await CommonService.NotificationService
                .AlertAsync(LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.RequestSeatPopup"), string.Empty,
                    btnConfig);

            if (!result)
                return;

            IsRequestSeatLoading = true;
            
            ApiResponse requestToJoinResult = await _carpoolService.RequestToJoinListing(_listingId);
            if (requestToJoinResult.Success)
            {
                await GetListingDetails(true);
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(requestToJoinResult);
            }
            
            IsRequestSeatLoading = false;
        }
        
        #endregion

        #region CancelSeatCommand
        
        /// <summary>
        /// Mirrors RequestToJoin without a popup: it calls cancel for _listingId, and on success
        /// reloads with the status toast.
        /// </summary>
        private async Task CancelSeatCommandBehavior()
        {
            try
            {
                IsRequestSeatLoading = true;

                ApiResponse result = await _carpoolService.CancelRequestToJoinListing(_listingId);

                if (result.Success)
                {
                    await GetListingDetails(true);
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(result);
                }

                IsRequestSeatLoading = false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"{nameof(CarpoolDetailsViewModel)}.{nameof(CancelSeatCommandBehavior)}");
            }
        }
        
        #endregion

        #region OpenActionSheetCommand
        
        /// <summary>
        /// Ignored while a load is running, so a request cannot be removed against stale data. The
        /// sheet offers a single remove action.
        /// </summary>
        private async Task OpenActionSheetCommandBehavior(int arg)
        {
            if (IsLoading)
                return;

            var removeUserAction = LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.RemoveUserDialogAction");
            
            List<string> list = new() { removeUserAction };
            
            // On iOS the cancel text goes in the cancel slot and the destructive slot is null.
            // Elsewhere the cancel slot is empty and the text goes in the destructive slot.
            string action = await UserDialogs.Instance.ActionSheetAsync(
                LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.CarpoolActionSelect"),
                App.RuntimePlatform == RuntimePlatform.iOS ? LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.DialogCancel") : string.Empty, 
                App.RuntimePlatform == RuntimePlatform.iOS ? null : LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.DialogCancel"),
                null, list.ToArray());

            // The translated text is compared with the picked action; a match runs the same flow
            // as RejectRequestCommand.
            if (action == removeUserAction)
            {
                await RejectRequestCommandBehavior(arg);
            }
        }

        #endregion
        
        #endregion
        
        #region OpenChatsCommand

        /// <summary>
        /// Opens the chat list with the loader turned on after 310 ms. Its bool result is routed to
        /// OnNavigationResultMessage below, which reloads.
        /// </summary>
        private async Task OpenChatsCommandBehavior()
        {
            _ = Task.Delay(310).ContinueWith(t =>
            {
                IsLoading = true;
            });
            
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(
                async msg => await OnNavigationResultMessage(msg));
            var cd = new CarpoolChatListViewModel.NavParameter(ClassName);
            await Navigation.Navigate<CarpoolChatListViewModel, CarpoolChatListViewModel.NavParameter>(cd);
        }

        /// <summary>
        /// Only results addressed to this screen by NameFor lead to a refresh.
        /// </summary>
        private async Task OnNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
                return;

            await RefreshDataAfterNavigation();
        }

        #endregion

        /// <summary>
        /// Makes sure the loader shows, then reloads. On Android the reload runs fire-and-forget
        /// after 310 ms; on other platforms it is awaited directly.
        /// </summary>
        private async Task RefreshDataAfterNavigation()
        {
            if (!IsLoading)
            {
                IsLoading = true;
            }
            
            if (IsAndroid)
            {
                _ = Task.Delay(310).ContinueWith(async t =>
                {
                    await GetListingDetails();
                });
            }
            else
            {
                await GetListingDetails();
            }
        }
        
        #endregion
        
        /// <summary>
        /// Carries the listing id to load and the name used to address this screen's result. The
        /// single-argument constructor passes an empty name, as used when a chat opens another
        /// listing.
        /// </summary>
        public class NavParameter : BaseNavParameter
        {
            public NavParameter(int listingId, string nameForNavResult) : base(nameForNavResult)
            {
                ListingId = listingId;
            }
            
            public NavParameter(int listingId) : this(listingId, string.Empty)
            {
            }
            
            public int ListingId { get; set; }
        }
    }
}
