/*
 * Backs a screen where the user builds a custom pricing package from days, hours, minutes and
 * distance, gets a price quote for it, and then reserves or buys it. Prepare fills the inputs
 * either from a package that was already quoted or from one prefilled value. Initialize then wires
 * the footer's buttons to this view model's commands. Every input setter re-parses the inputs into
 * ParsedInputDuration and ParsedInputDistance, which GetPriceOfCustomPackageCommand sends to the
 * asset service. Any edit drops the quote, except while returning from the payment cards screen.
 * ActionCommand passes the quoted minutes and km to the reservation function supplied by the
 * caller.
 */
using MvvmCross.ViewModels;

using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems;
using MelriFen.Core.ViewModels.Profile.Payments;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MelriFen.Core.Utils;
using MelriFen.Api.Models;
using MelriFen.Core.Models;

using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages
{
    public class PricingPackagesCustomViewModel : BaseViewModel<PricingPackagesCustomViewModel.NavParameter>
    {
        private readonly IAssetService _assetService;
        private readonly ICountryManager _countryManager;
        private readonly IPopoverService _popoverService;

        private bool _isValid;
        private bool _isLoading;
        /// <summary>
        /// True from just before navigating to the payment cards screen until the next
        /// ViewAppeared. While it is true, input setters keep the selected package instead of
        /// clearing it.
        /// </summary>
        private bool _isReturnFromCard;
        private bool _isSavingsOverPayAsYouGoVisible;

        private int _assetId;
        private int _serviceId;
        /// <summary>
        /// Decides the footer's button mode in Initialize and whether the franchise popover is
        /// offered in ActionCommandBehavior.
        /// </summary>
        private PricingPackageViewCaller _caller;

        private CustomPricingPackageDto _selectedCustomPricingPackage;

        private string _daysInput = string.Empty;
        private string _hoursInput = string.Empty;
        private string _minutesInput = string.Empty;
        private string _distanceInput = string.Empty;
        private string _packagePriceLabel = string.Empty;
        private string _packageTitleLabel = string.Empty;
        private string _savingsOverPayAsYouGoFormatted = string.Empty;

        private MvxSubscriptionToken _switchUserToken;
        /// <summary>
        /// Supplied by the caller through NavParameter. If it is null, ActionCommandBehavior treats
        /// the reservation as failed and the screen stays open.
        /// </summary>
        private Func<StartReservationParams, Task<bool>> _startReservationFunction;

        public PricingPackagesCustomViewModel(
            IAssetService assetService,
            ICountryManager countryManager,
            IPopoverService popoverService)
        {
            _assetService = assetService;
            _countryManager = countryManager;
            _popoverService = popoverService;

            ShouldOpenKeyboard = true;

            ActionCommand = new AsyncCommand(ActionCommandBehavior);
            OpenPaymentCardsViewCommand = new AsyncCommand(OpenPaymentCardsViewCommandBehaviour);
            GetPriceOfCustomPackageCommand = new AsyncCommand(GetPriceOfCustomPackageCommandBehaviour);
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

        public PricingFooterViewModel PricingFooterViewModel { get; private set; }

        public CustomPricingPackageDto SelectedCustomPricingPackage
        {
            get => _selectedCustomPricingPackage;
            set
            {
                // The price label is refreshed even for null, which shows "- " plus the currency
                // symbol. The title and savings labels are only refreshed for a non-null package,
                // so after clearing they keep their last text.
                PackagePriceLabel = GetFormattedPriceLabel(value?.PackagePrice);

                if (value != null)
                {
                    PackageTitleLabel = GetFormattedPackageTitle(value.IncludedMinutes, value.IncludedKm);
                    SavingsOverPayAsYouGoFormatted = string.Format("PricingPackagesCustomViewModel.SavingsTitle".GetTranslated(), GetFormattedPriceLabel(value?.SavingOverPayAsYouGo));
                    // Savings are shown only for a positive amount. Null or 0 hides them.
                    IsSavingsOverPayAsYouGoVisible = value?.SavingOverPayAsYouGo > 0;
                }

                // SetProperty runs last, so anything reacting to this property's change already
                // sees the updated labels.
                SetProperty(ref _selectedCustomPricingPackage, value);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            private set
            {
                SetProperty(ref _isLoading, value);
                // IsNotLoading is computed from IsLoading and has no setter, so its change notice
                // has to be raised here.
                RaisePropertyChanged(nameof(IsNotLoading));
            }
        }

        public bool IsNotLoading => !IsLoading;

        public bool ShouldOpenKeyboard { get; set; }

        public string PackagePriceLabel
        {
            get => _packagePriceLabel;
            private set => SetProperty(ref _packagePriceLabel, value);
        }

        public string PackageTitleLabel
        {
            get => _packageTitleLabel;
            private set => SetProperty(ref _packageTitleLabel, value);
        }

        public bool IsSavingsOverPayAsYouGoVisible
        {
            get => _isSavingsOverPayAsYouGoVisible;
            private set => SetProperty(ref _isSavingsOverPayAsYouGoVisible, value);
        }

        public string SavingsOverPayAsYouGoFormatted
        {
            get => _savingsOverPayAsYouGoFormatted;
            private set => SetProperty(ref _savingsOverPayAsYouGoFormatted, value);
        }

        public PricingPackagesCustomPrefilledItemViewModel PrefilledValues { get; set; }

        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public string DaysInput
        {
            get => _daysInput;
            set
            {
                // Any edit to an input drops the quoted package, so a price is never shown for
                // values it was not quoted for. While _isReturnFromCard is true the quote is kept
                // instead, until the screen has appeared again (ViewAppeared).
                if (_isReturnFromCard is false)
                {
                    if (SelectedCustomPricingPackage is not null)
                    {
                        _isReturnFromCard = false;
                        SelectedCustomPricingPackage = null;
                    }
                }

                SetProperty(ref _daysInput, value);
                // IsInputValid also refreshes ParsedInputDuration and ParsedInputDistance. These
                // are the values GetPriceOfCustomPackageCommand sends.
                IsValid = IsInputValid();
            }
        }

        public string HoursInput
        {
            get => _hoursInput;
            set
            {
                // Same rule as DaysInput: an edit clears the quoted package unless the screen is
                // returning from the card screen.
                if (_isReturnFromCard is false)
                {
                    if (SelectedCustomPricingPackage is not null)
                    {
                        _isReturnFromCard = false;
                        SelectedCustomPricingPackage = null;
                    }
                }

                SetProperty(ref _hoursInput, value);
                IsValid = IsInputValid();
            }
        }
        public string MinutesInput
        {
            get => _minutesInput;
            set
            {
                // Same rule as DaysInput: an edit clears the quoted package unless the screen is
                // returning from the card screen.
                if (_isReturnFromCard is false)
                {
                    if (SelectedCustomPricingPackage is not null)
                    {
                        _isReturnFromCard = false;
                        SelectedCustomPricingPackage = null;
                    }
                }

                SetProperty(ref _minutesInput, value);
                IsValid = IsInputValid();
            }
        }

        public string DistanceInput
        {
            get => _distanceInput;
            set
            {
                // Same rule as DaysInput: an edit clears the quoted package unless the screen is
                // returning from the card screen.
                if (_isReturnFromCard is false)
                {
                    if (SelectedCustomPricingPackage is not null)
                    {
                        _isReturnFromCard = false;
                        SelectedCustomPricingPackage = null;
                    }
                }

                SetProperty(ref _distanceInput, value);
                IsValid = IsInputValid();
            }
        }

        public TimeSpan ParsedInputDuration { get; private set; }

        public int ParsedInputDistance { get; private set; }

        public PricingPackageInformationViewModel InformationVm { get; private set; }

        public AsyncCommand ActionCommand { get; }

        public AsyncCommand GetPriceOfCustomPackageCommand { get; }

        public AsyncCommand OpenPaymentCardsViewCommand { get; }

        public override void Prepare(NavParameter parameter)
        {
            base.Prepare();
            _caller = parameter.Caller;
            _assetId = parameter.AssetId;
            _serviceId = parameter.ServiceId;
            _startReservationFunction = parameter.StartReservationFunction;

            // There are two ways to open the screen. A NavParameter built with a package reopens a
            // quote that already exists. One built with prefilled values starts a new entry, and
            // its Package stays null.
            if (parameter.Package != null)
            {
                // The tracking event is only sent when the map has a trip destination.
                if (MapViewModel.Instance.TripDestination != null)
                {
                    EventTracker.PriceEstimationCustomPackageSelected(
                        parameter.Package.IncludedKm ?? 0,
                        parameter.Package.IncludedMinutes ?? 0,
                        parameter.Package.PackagePrice ?? 0
                    );
                }

                // The package is already complete, so the keyboard is not opened automatically.
                ShouldOpenKeyboard = false;

                // The included minutes are split into days, hours and minutes, and zero parts are
                // left empty. For example, 1500 minutes gives "1", "1" and "".
                var timeSpan = TimeSpan.FromMinutes(parameter.Package.IncludedMinutes ?? 0);
                DaysInput = timeSpan.Days > 0 ? timeSpan.Days.ToString() : string.Empty;
                HoursInput = timeSpan.Hours > 0 ? timeSpan.Hours.ToString() : string.Empty;
                MinutesInput = timeSpan.Minutes > 0 ? timeSpan.Minutes.ToString() : string.Empty;

                DistanceInput = (parameter.Package.IncludedKm ?? 0) > 0 ? parameter.Package.IncludedKm.ToString() : string.Empty;

                // This is assigned after the inputs on purpose. Each input setter clears a package
                // that is already selected, so assigning it first would wipe it out straight away.
                SelectedCustomPricingPackage = parameter.Package;
            }
            else
            {
                PrefilledValues = parameter.PrefilledValues;
                if(PrefilledValues is not null)
                {
                    if(PrefilledValues.FocusField == CustomPackageFocusField.Distance)
                    {
                        // The user sets the distance: the prefilled value is the package's minutes. The TimeSpan carries the
                        // overflow into hours and days, so 1500 becomes 1 day and 1 hour.
                        var time = new TimeSpan(0, PrefilledValues.PrefilledValue ?? 0, 0);

                        if (time.Days != 0)
                        {
                            DaysInput = time.Days.ToString();
                        }

                        if (time.Hours != 0)
                        {
                            HoursInput = time.Hours.ToString();
                        }

                        if (time.Minutes != 0)
                        {
                            MinutesInput = time.Minutes.ToString();
                        }
                    }
                    else
                    {
                        // The user sets the duration: the prefilled value is the package's km. A null
                        // PrefilledValue turns into an empty string, which parses as 0 km.
                        DistanceInput = PrefilledValues?.PrefilledValue.ToString();
                    }
                }
            }
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // The footer is loaded by this view model in Initialize, so it is torn down here along
            // with it.
            PricingFooterViewModel?.ViewDestroy(viewFinishing);
            base.ViewDestroy(viewFinishing);
        }

        public override void ViewAppeared()
        {
            // Back from the card screen the inputs have been set again, so edits from now on drop
            // the quote once more.
            _isReturnFromCard = false;
            base.ViewAppeared();
        }

        public override void ViewDisappeared()
        {
            // After the first time the screen disappears, the flag stays false. It can only read
            // true until then, and only when no package was passed.
            ShouldOpenKeyboard = false;
            base.ViewDisappeared();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            InformationVm = ViewModelLoader.Load<PricingPackageInformationViewModel>();
            PricingFooterViewModel = ViewModelLoader.Load<PricingFooterViewModel>();

            // The footer's buttons run this view model's commands, so reserving and opening
            // payment cards are handled here.
            PricingFooterViewModel.ActionCommand = ActionCommand;
            PricingFooterViewModel.OpenPaymentCardsCommand = OpenPaymentCardsViewCommand;
            PricingFooterViewModel.SetButtonTitleRegular("PricingPackagesCustomViewModel.Reserve".GetTranslated());
            PricingFooterViewModel.SetButtonTitleWide("PricingPackagesCustomViewModel.Purchase".GetTranslated());

            // Wide buttons are used only for the two reservation-drawer callers. Every other
            // caller gets the regular "Reserve" title.
            var useWideButtons = _caller == PricingPackageViewCaller.ReservationDrawerViewModelInUse ||
                                 _caller == PricingPackageViewCaller.ReservationDrawerViewModelExtended;
            PricingFooterViewModel.SetWideButtonMode(useWideButtons);

            PackagePriceLabel = GetFormattedPriceLabel(SelectedCustomPricingPackage?.PackagePrice);

            // A package is only present here when Prepare received one, so the information panel
            // is filled right away for a quote that already exists.
            if (SelectedCustomPricingPackage != null)
            {
                InformationVm?.UpdateData(new PricingPackageItemViewModel(SelectedCustomPricingPackage.CopyTo(), _countryManager.CurrentCountryConfig.CurrencySymbol)
                {
                    BreakdownLocation = PricingBreakdownLocation.Custom
                });
            }
        }

        private async Task ActionCommandBehavior()
        {
            if (_selectedCustomPricingPackage == null)
            {
                Logger.Error("Custom package was null");
                await CommonService.NotificationService.UnknownErrorAsync();
                return;
            }

            // Both included values are required because they become the custom package parameters
            // sent with the reservation.
            if (_selectedCustomPricingPackage.IncludedKm == null || _selectedCustomPricingPackage!.IncludedMinutes == null)
            {
                Logger.Error("Custom package does not have included minutes or km");
                await CommonService.NotificationService.UnknownErrorAsync();
                return;
            }

            var isFranchiseSelected = false;
            // The franchise choice is offered only when the screen was opened from the top menu
            // and the quote has a positive franchise price. In every other case the reservation
            // goes ahead without franchise.
            if (_caller == PricingPackageViewCaller.TopMenu && SelectedCustomPricingPackage?.FranchisePrice > 0)
            {
                var franchiseAmount = SelectedCustomPricingPackage.FranchisePrice;
                var result = await _popoverService.ShowFranchisePopover(
                    (decimal)(franchiseAmount ?? 0),
                    _countryManager.CurrentCountryConfig.CurrencySymbol
                );
                
                // A null popover result counts as cancelled, and both end the command without
                // reserving.
                if (result?.IsCanceled ?? true)
                {
                    return;
                }
                
                isFranchiseSelected = result.IsFranchiseSelected;
            }

            var parameters = new StartReservationParams(
                _assetId,
                null,
                isFranchiseSelected,
                new CustomPackageParametersDto()
                {
                    Minutes = SelectedCustomPricingPackage?.IncludedMinutes ?? 0,
                    Km = SelectedCustomPricingPackage?.IncludedKm ?? 0
                });
                
            // The caller's function returns whether the reservation started. A missing function
            // counts as false.
            var success = await (_startReservationFunction?.Invoke(parameters) ?? Task.FromResult(false));

            if (success)
            {
                // On success the whole modal flow closes, not just this screen. iOS closes every
                // popover modal stack, and Android closes the stack along with its root.
                if (IsIos)
                {
                    CloseAllPopoverModalStacks = true;
                }
                else if (IsAndroid)
                {
                    CloseBehaviour = CloseBehaviourEnum.StackWithRoot;
                }

                await Navigation.Close(this);
            }
        }

        private async Task GetPriceOfCustomPackageCommandBehaviour()
        {
            // Nothing is requested when the distance is 0 and the duration is under a minute.
            if (IsValid is false) return;

            IsLoading = true;

            // This writes the inputs back in normal form. For example, 0 days, 30 hours and 90
            // minutes becomes "1", "7" and "30". Zero parts become "0", not empty. These setters
            // also clear any earlier quote and re-run validation.
            var timeSpanInput = GetParsedDuration();
            DaysInput = timeSpanInput.Days.ToString();
            HoursInput = timeSpanInput.Hours.ToString();
            MinutesInput = timeSpanInput.Minutes.ToString();

            // The loading state lasts at least one second, because the request is awaited together
            // with this delay.
            var delayTask = Task.Delay(1000);
            // The distance and total minutes come from the values IsInputValid parsed when the
            // inputs were last set, including the write-back just above.
            var getPriceOfCustomPackageTask = _assetService.GetPriceOfCustomPackage(_serviceId, ParsedInputDistance, (int)ParsedInputDuration.TotalMinutes);

            await Task.WhenAll(delayTask, getPriceOfCustomPackageTask);

            // Reading Result does not block here, because WhenAll has already finished the task.
            var result = getPriceOfCustomPackageTask.Result;

            if (result.Success && result.Result != null)
            {
                SelectedCustomPricingPackage = result.Result;

                if (MapViewModel.Instance.TripDestination != null)
                {
                    EventTracker.PriceEstimationCustomPackageEdited(
                        SelectedCustomPricingPackage.IncludedKm ?? 0,
                        SelectedCustomPricingPackage.IncludedMinutes ?? 0,
                        SelectedCustomPricingPackage.PackagePrice ?? 0
                    );
                }
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(result);
            }

            // The information panel is refreshed after both success and failure, using whatever
            // package is selected at this point.
            InformationVm?.UpdateData(new PricingPackageItemViewModel(_selectedCustomPricingPackage.CopyTo(), _countryManager.CurrentCountryConfig.CurrencySymbol)
            {
                BreakdownLocation = PricingBreakdownLocation.Custom
            });

            IsLoading = false;
        }

        private async Task OpenPaymentCardsViewCommandBehaviour()
        {
            // For a company account the button opens the user switch flow instead of the card
            // list.
            var isCompany = PricingFooterViewModel?.IsCompany ?? false;
            if (isCompany)
            {
                await UserSwitchAction();
                return;
            }

            // The card screen is opened only when the footer's NoCardMode is false (not when the
            // footer is null) and the user is logged in, with or without a passcode.
            var noCardMode = PricingFooterViewModel?.NoCardMode == false;
            if (noCardMode)
            {
                var isLoggedIn = CommonService.AuthorizeService.Status == AuthStatus.LoggedIn ||
                                 CommonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode;
                if (isLoggedIn)
                {
                    // This is set before navigating, so input values written back while returning
                    // do not drop the current quote. ViewAppeared clears it again.
                    _isReturnFromCard = true;
                    await Navigation.Navigate<PaymentsViewModel>();
                }
            }
        }

        private bool IsInputValid()
        {
            ParsedInputDuration = GetParsedDuration();
            ParsedInputDistance = GetParsedDistance();

            // The input is rejected only when both parts are empty. For example, distance "", days
            // "", hours "" and minutes "0" is invalid, but distance "5" alone is valid, and so is
            // minutes "1" alone.
            if (ParsedInputDistance == 0 && ParsedInputDuration < TimeSpan.FromMinutes(1))
            {
                return false;
            }

            return true;
        }

        private int GetParsedDistance()
        {
            // The text is parsed as a short, so values above 32767 or non-digit text make
            // short.Parse throw. Empty text counts as 0 km.
            return string.IsNullOrEmpty(DistanceInput) ? 0 : short.Parse(DistanceInput);
        }

        private TimeSpan GetParsedDuration()
        {
            // Each part is parsed on its own and empty means 0. TimeSpan carries overflow, so 0
            // days, 25 hours and 0 minutes gives 1 day 1 hour.
            int inputDays = string.IsNullOrEmpty(DaysInput) ? 0 : short.Parse(DaysInput);
            int inputHours = string.IsNullOrEmpty(HoursInput) ? 0 : short.Parse(HoursInput);
            int inputMinutes = string.IsNullOrEmpty(MinutesInput) ? 0 : short.Parse(MinutesInput);

            var inputTimeSpan = new TimeSpan(inputDays, inputHours, inputMinutes, 0);

            return inputTimeSpan;
        }

        private string GetFormattedPackageTitle(int? includedMinutes, int? includedKm)
        {
            // The title has the form "<readable time> <and> <distance>". The connector word is
            // lower-cased to sit mid-sentence.
            var and = "PricingPackagesCustomViewModel.And".GetTranslated().ToLower();
            var timeSpan = new TimeSpan(0, includedMinutes ?? 0, 0);
            var includedTimeFormatted = timeSpan.MakeReadableFormat();
            var distanceFormatted = string.Format("PricingPackagesCustomViewModel.DistanceFormattingKm".GetTranslated(), includedKm ?? 0);
            return $"{includedTimeFormatted} {and} {distanceFormatted}";
        }

        /// <summary>
        /// Formats a price with two decimals and the current country's currency symbol, for example
        /// 12.5 becomes "12.50" plus the symbol. Null shows a dash instead.
        /// </summary>
        private string GetFormattedPriceLabel(double? value)
        {
            if (value is null)
                return $"- {_countryManager.CurrentCountryConfig.CurrencySymbol}";

            return $"{value:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
        }

        private async Task UserSwitchAction()
        {
            // Any earlier subscription is disposed first, so only one handler listens for
            // switch-user messages at a time.
            _switchUserToken?.Dispose();
            // A strong reference keeps the handler alive until its token is disposed, even if
            // nothing else holds it.
            _switchUserToken = CommonService.Messenger.Subscribe<SwitchUserActionMessage>(async(msg) => await OnSwitchUserActionMessage(msg), MvxReference.Strong);
            await ViewModelLoader.Load<SwitchUserPopoverViewModel>().ShowSwitchUserPopover();
        }

        private async Task OnSwitchUserActionMessage(SwitchUserActionMessage message)
        {
            try
            {
                // Only account-creation messages lead to the success notice and reopening the
                // popover. Any other message just ends the subscription.
                if (!message.IsCreate)
                    return;

                await Task.Delay(300);
                await CommonService.NotificationService.SuccessAsync(
                    "SwitchUserPopoverViewModel.SuccessTitle".GetTranslated(),
                    "SwitchUserPopoverViewModel.SuccessDescription".GetTranslated());
                
                await ViewModelLoader.Load<SwitchUserPopoverViewModel>().ShowSwitchUserPopover();
            }
            finally
            {
                // The token is disposed on every path, so each subscription handles at most one
                // message.
                _switchUserToken.Dispose();
            }
        }

        /// <summary>
        /// Carries the caller's context into Prepare. The first constructor sets PrefilledValues
        /// and leaves Package null, and the second does the reverse. Prepare branches on whether
        /// Package is null.
        /// </summary>
        public class NavParameter
        {
            public NavParameter(int assetId, int serviceId, PricingPackageViewCaller caller, Func<StartReservationParams, Task<bool>> startReservationFunction, PricingPackagesCustomPrefilledItemViewModel prefilledValuesVm)
            {
                Caller = caller;
                AssetId = assetId;
                ServiceId = serviceId;
                StartReservationFunction = startReservationFunction;
                PrefilledValues = prefilledValuesVm;
            }

            public NavParameter(int assetId, int serviceId, PricingPackageViewCaller caller, Func<StartReservationParams, Task<bool>> startReservationFunction, CustomPricingPackageDto package)
            {
                Caller = caller;
                AssetId = assetId;
                ServiceId = serviceId;
                StartReservationFunction = startReservationFunction;
                Package = package;
            }

            public int AssetId { get; }

            public int ServiceId { get; }

            public PricingPackageViewCaller Caller { get; }

            public Func<StartReservationParams, Task<bool>> StartReservationFunction { get; }

            public PricingPackagesCustomPrefilledItemViewModel PrefilledValues { get; }

            public CustomPricingPackageDto Package { get; set; }
        }
    }
}
