/*
 * Backs the form for creating or editing a carpool listing. Most fields live in one request DTO
 * that the property setters write into. The price is the exception: it stays as raw text until
 * submission parses it. Each setter that affects IsValid raises it again, so bound controls can
 * update. Initialize checks the user's agreements first and, if any is unconfirmed, waits for the
 * agreements screen's result message before finishing setup. Prepare fills the form from existing
 * details when editing, and the create command then calls either edit or create on the carpool
 * service.
 */
using MelriFen.Core.Enum;
using System.Globalization;
using Acr.UserDialogs;
using MelriFen.Api;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Distance;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Misc.SearchAddress;
using MelriFen.Core.ViewModels.Popover;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Carpool;

public class CarpoolCreateListingItemViewModel : BaseViewModel<CarpoolCreateListingItemViewModel.NavParameter, bool>
{
    private readonly ICarpoolService _carpoolService;
    private readonly IPopoverService _popoverService;
    /// <summary>
    /// Request body being built. It starts as a shared car with zero price, departure one hour from
    /// now and one seat, so a new form already meets the time and seat rules of IsValid.
    /// </summary>
    private CarpoolCreateListingItemDto _createItemDto;

    private bool _isEdit;
    private bool _isLoading;
    private int _listingId;
    /// <summary>
    /// Raw price text as entered. It is parsed into the DTO only on submit, so text that won't
    /// parse only makes IsValid false.
    /// </summary>
    private string _price;

    public CarpoolCreateListingItemViewModel(ICarpoolService carpoolService, IPopoverService popoverService)
    {
        _carpoolService = carpoolService;
        _popoverService = popoverService;

        // Stays true until Initialize or the agreements result handler finishes setup.
        _isLoading = true;
        _price = string.Empty;
        _createItemDto = new CarpoolCreateListingItemDto
        {
            VehicleType = CarpoolVehicleTypeEnum.CarShared,
            Price = new decimal(),
            DepartureAtDateTime = SystemDateTime.Now.AddHours(1),
            TotalSeats = 1
        };

        SelectCarCommand = new MvxAsyncCommand(SelectCarCommandBehaviour);
        SelectSeatCountCommand = new MvxAsyncCommand(SelectSeatCountCommandBehaviour);
        CreateListingCommand = new AsyncCommand(CreateListingCommandBehaviour);
        SearchCityFromCommand = new MvxAsyncCommand(SearchCityFromCommandBehaviour);
        SearchCityToCommand = new MvxAsyncCommand(SearchCityToCommandBehaviour);
        CancelListingCommand = new MvxAsyncCommand(CancelListingCommandBehavior);
    }

    public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    /// <summary>
    /// Back returns false to the caller; only a confirmed cancellation in
    /// CancelListingCommandBehavior closes with true.
    /// </summary>
    protected override Task BackCommandBehaviour()
    {
        return CloseWithResult(false);
    }

    public string AddressFrom
    {
        get => _createItemDto.AddressFrom;
        private set
        {
            _createItemDto.AddressFrom = value;
            RaisePropertyChanged(() => AddressFrom);
            RaisePropertyChanged(() => IsValid);
        }
    }

    public string AddressTo
    {
        get => _createItemDto.AddressTo;
        private set
        {
            _createItemDto.AddressTo = value;
            RaisePropertyChanged(() => AddressTo);
            RaisePropertyChanged(() => IsValid);
        }
    }

    public DateTime DepartureTime
    {
        get => _createItemDto.DepartureAtDateTime;
        set
        {
            _createItemDto.DepartureAtDateTime = value;
            RaisePropertyChanged(() => DepartureTime);
            RaisePropertyChanged(() => IsValid);
        }
    }

    public int TotalSeats
    {
        get => _createItemDto.TotalSeats;
        private set
        {
            _createItemDto.TotalSeats = value;
            RaisePropertyChanged(() => TotalSeats);
            RaisePropertyChanged(() => IsValid);
        }
    }

    public string Price
    {
        get => _price;
        private set
        {
            _price = value;
            RaisePropertyChanged(() => Price);
            RaisePropertyChanged(() => IsValid);
        }
    }

    public CarpoolVehicleTypeEnum VehicleType
    {
        get => _createItemDto.VehicleType;
        private set
        {
            _createItemDto.VehicleType = value;

            // Choosing the shared car clears any personal-car description, so an earlier
            // description isn't sent with it. Car and CarDescriptionVisible depend on the type,
            // hence the extra notifications below.
            if (value == CarpoolVehicleTypeEnum.CarShared) CarDescription = string.Empty;

            RaisePropertyChanged(() => VehicleType);
            RaisePropertyChanged(() => Car);
            RaisePropertyChanged(() => CarDescription);
            RaisePropertyChanged(() => CarDescriptionVisible);
        }
    }

    public bool IsEdit
    {
        get => _isEdit;
        set => SetProperty(ref _isEdit, value);
    }

    /// <summary>
    /// Builds the translation key from the enum name; for example, VehicleType Car reads
    /// "CarpoolCreateListingItemViewModel.CarCar", so each enum value needs its own key.
    /// </summary>
    public string Car => $"CarpoolCreateListingItemViewModel.Car{VehicleType}".GetTranslated();

    public string CarDescription
    {
        get => _createItemDto.CarDescription;
        private set
        {
            _createItemDto.CarDescription = value;
            RaisePropertyChanged(() => CarDescription);
        }
    }

    public string Comment
    {
        get => _createItemDto.Comment;
        private set
        {
            _createItemDto.Comment = value;
            RaisePropertyChanged(() => Comment);
        }
    }

    public bool CarDescriptionVisible => VehicleType == CarpoolVehicleTypeEnum.Car;

    /// <summary>
    /// Picker bounds are computed on every read, giving a window from now to five years ahead.
    /// </summary>
    public DateTime MinDateTime => SystemDateTime.Now;

    public DateTime MaxDateTime => SystemDateTime.Now.AddYears(5);

    public IMvxAsyncCommand SelectCarCommand { get; }
    public IMvxAsyncCommand SelectSeatCountCommand { get; }
    public IMvxAsyncCommand SearchCityFromCommand { get; }
    public IMvxAsyncCommand SearchCityToCommand { get; }

    public IMvxAsyncCommand CancelListingCommand { get; }

    public AsyncCommand CreateListingCommand { get; }

    public bool IsValid
    {
        get
        {
            // Valid when both addresses are set, departure is strictly in the future, seats are 1
            // to 7, and price is empty or parses. Commas become dots and only a decimal point is
            // allowed. So "12,5" passes as 12.5, while "-3", "1 000" and "1.000,5" (which becomes
            // "1.000.5") fail.
            if (_createItemDto != null
                && !string.IsNullOrEmpty(_createItemDto.AddressFrom)
                && !string.IsNullOrEmpty(_createItemDto.AddressTo)
                && _createItemDto.DepartureAtDateTime > SystemDateTime.Now
                && (string.IsNullOrEmpty(_price) || decimal.TryParse(_price.Replace(',', '.'),
                    NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out _))
                && _createItemDto.TotalSeats > 0
                && _createItemDto.TotalSeats < 8)
                return true;

            return false;
        }
    }

    /// <summary>
    /// Inserts the current country's currency symbol into the translated label's format
    /// placeholder, resolving the country manager on each read.
    /// </summary>
    public string SeatPriceLabelTranslation =>
        string.Format("CarpoolCreateListingItemViewModel.SeatPrice".GetTranslated(),
            Mvx.IoCProvider.Resolve<ICountryManager>().CurrentCountryConfig.CurrencySymbol);

    public string CreateButtonTranslation => !IsEdit
        ? "CarpoolCreateListingItemViewModel.Create".GetTranslated()
        : "CarpoolCreateListingItemViewModel.SaveChanges".GetTranslated();

    public string TitleTranslation => !IsEdit
        ? "CarpoolCreateListingItemViewModel.Title".GetTranslated()
        : "CarpoolCreateListingItemViewModel.EditTitle".GetTranslated();

    private async Task CancelListingCommandBehavior()
    {
        // The popover receives the listing id set in Prepare, and the form closes with true only
        // when the popover reports true.
        var viewModel = ViewModelLoader.Load<CarpoolCancelListingPopoverViewModel>();
        viewModel.SetCarpoolId(_listingId);
        if (await _popoverService.ShowFloatingStatefulPopover(viewModel)) await CloseWithResult(true);
    }

    private async Task SelectCarCommandBehaviour()
    {
        string destructiveButtonTitle;
        string cancelButtonTranslation;

        // Android shows Cancel in the destructive slot with no cancel button; other platforms use
        // an empty destructive title and a real cancel button.
        if (App.RuntimePlatform == RuntimePlatform.Android)
        {
            destructiveButtonTitle = "CarpoolCreateListingItemViewModel.Cancel".GetTranslated();
            cancelButtonTranslation = null;
        }
        else
        {
            destructiveButtonTitle = "";
            cancelButtonTranslation = "CarpoolCreateListingItemViewModel.Cancel".GetTranslated();
        }

        var state = await UserDialogs.Instance.ActionSheetAsync(
            "CarpoolCreateListingItemViewModel.Choose".GetTranslated(),
            destructiveButtonTitle,
            cancelButtonTranslation,
            null,
            "CarpoolCreateListingItemViewModel.CarMelriFen".GetTranslated(),
            "CarpoolCreateListingItemViewModel.CarPersonal".GetTranslated()
        );

        // The chosen text is compared with the same translated strings offered as options; Cancel
        // or any other result leaves VehicleType unchanged.
        if (state == "CarpoolCreateListingItemViewModel.CarMelriFen".GetTranslated())
            VehicleType = CarpoolVehicleTypeEnum.CarShared;

        else if (state == "CarpoolCreateListingItemViewModel.CarPersonal".GetTranslated())
            VehicleType = CarpoolVehicleTypeEnum.Car;
    }

    private async Task SelectSeatCountCommandBehaviour()
    {
        string destructiveButtonTitle;
        string cancelButtonTranslation;

        // Same platform split as in SelectCarCommandBehaviour.
        if (App.RuntimePlatform == RuntimePlatform.Android)
        {
            destructiveButtonTitle = "CarpoolCreateListingItemViewModel.Cancel".GetTranslated();
            cancelButtonTranslation = null;
        }
        else
        {
            destructiveButtonTitle = "";
            cancelButtonTranslation = "CarpoolCreateListingItemViewModel.Cancel".GetTranslated();
        }

        var state = await UserDialogs.Instance.ActionSheetAsync(
            "CarpoolCreateListingItemViewModel.Choose".GetTranslated(),
            destructiveButtonTitle,
            cancelButtonTranslation,
            null,
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"
        );

        // The options 1 to 7 match the range IsValid accepts. Any non-numeric result, such as
        // Cancel, resets the count to 1 instead of keeping the previous value.
        TotalSeats = int.TryParse(state, out var count) ? count : 1;
    }

    private async Task CreateListingCommandBehaviour()
    {
        // Returns without any message when the form is invalid.
        if (!IsValid)
            return;

        // Uses the same comma-to-dot parsing as IsValid, so "7,5" is sent as 7.5, and an empty
        // price fails to parse and is sent as zero.
        if (decimal.TryParse(_price.Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture,
            out var priceInt))
            _createItemDto.Price = priceInt;
        else
            _createItemDto.Price = new decimal();

        // Marks the departure as local time so its kind is no longer Unspecified when passed to
        // the service.
        _createItemDto.DepartureAtDateTime =
            DateTime.SpecifyKind(_createItemDto.DepartureAtDateTime, DateTimeKind.Local);

        ApiResponse response;
        // Edit targets the listing id taken from Prepare. On failure the form stays open and an
        // error notification is shown.
        if (IsEdit)
            response = await _carpoolService.EditListing(_createItemDto, _listingId);
        else
            response = await _carpoolService.CreateListing(_createItemDto);

        if (response.Success)
            await CloseWithResult(false);
        else
            await CommonService.NotificationService.ErrorAsync(response, nameof(CreateListingCommandBehaviour));
    }

    private async Task SearchCityFromCommandBehaviour()
    {
        // Subscribes before navigating so the search result is caught. The token goes into the
        // shared NavigationResultMessageToken, replacing any token stored there earlier, and the
        // boolean tells the handler to fill the departure address.
        NavigationResultMessageToken =
            CommonService.Messenger.Subscribe<NavigationResultMessage<PlacePredictionItem>>(msg =>
            {
                OnSearchNavigationResultMessage(msg, true);
            });
        await Navigation.Navigate<SearchAddressViewModel, SearchAddressViewModel.NavParameter>(
            new SearchAddressViewModel.NavParameter(null, LocationType.City, ClassName));
    }

    private async Task SearchCityToCommandBehaviour()
    {
        // Same as the departure search, but the result fills the destination address.
        NavigationResultMessageToken =
            CommonService.Messenger.Subscribe<NavigationResultMessage<PlacePredictionItem>>(msg =>
            {
                OnSearchNavigationResultMessage(msg, false);
            });
        await Navigation.Navigate<SearchAddressViewModel, SearchAddressViewModel.NavParameter>(
            new SearchAddressViewModel.NavParameter(null, LocationType.City, ClassName));
    }

    private void OnSearchNavigationResultMessage(NavigationResultMessage<PlacePredictionItem> navigationResultMessage,
        bool isAddressFrom)
    {
        // Drops messages whose NameFor OnNavigationResultMessage rejects; an empty or missing
        // title leaves the address unchanged.
        if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
            return;

        if (!string.IsNullOrEmpty(navigationResultMessage?.Parameter?.Title))
        {
            if (isAddressFrom)
                AddressFrom = navigationResultMessage.Parameter.Title;
            else
                AddressTo = navigationResultMessage.Parameter.Title;
        }
    }

    /// <summary>
    /// Base initialization runs only once agreements are confirmed. If agreements can't be loaded,
    /// an error is shown and the form closes with false.
    /// </summary>
    public override async Task Initialize()
    {
        var agreementResponse = await _carpoolService.GetAgreements();
        if (agreementResponse.Success)
        {
            // Any single unconfirmed agreement sends the user to the agreements screen. Setup then
            // continues in OnAgreementNavigationResultMessage, which is received on a thread-pool
            // thread.
            if (agreementResponse.Result.FirstOrDefault(x => !x.Confirmed) != null)
            {
                NavigationResultMessageToken =
                    CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(
                        OnAgreementNavigationResultMessage);
                await Navigation.Navigate<AgreementsViewModel, AgreementsViewModel.NavParameter>(
                    new AgreementsViewModel.NavParameter(true, ClassName));
            }
            else
            {
                IsLoading = false;
                await base.Initialize();
            }
        }
        else
        {
            await CommonService.NotificationService.ErrorAsync(agreementResponse, nameof(Initialize));
            await CloseWithResult(false);
        }
    }

    private void OnAgreementNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
    {
        if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
            return;

        // A false or missing result closes the form. The tasks returned here are discarded rather
        // than awaited because the handler is synchronous.
        if (navigationResultMessage?.Parameter != true)
        {
            _ = CloseWithResult(false);
            return;
        }

        IsLoading = false;
        _ = base.Initialize();
    }

    /// <summary>
    /// Runs before Initialize. Without details the DTO defaults stay in place and IsEdit stays
    /// false. Price is formatted with "0.##", so 12.50 becomes "12.5" and 10 becomes "10". The
    /// current culture may write a comma, which IsValid's comma replacement accepts.
    /// </summary>
    public override void Prepare(NavParameter parameter)
    {
        NameForNavResult = parameter.NameForNavResult;

        if (parameter.CarpoolDetails != null)
        {
            AddressFrom = parameter.CarpoolDetails.AddressFrom;
            AddressTo = parameter.CarpoolDetails.AddressTo;
            DepartureTime = parameter.CarpoolDetails.DepartureDateTime;
            VehicleType = parameter.CarpoolDetails.VehicleType;
            CarDescription = parameter.CarpoolDetails.VehicleDescription;
            Comment = parameter.CarpoolDetails.Comment;
            Price = parameter.CarpoolDetails.Price.ToString("0.##");
            TotalSeats = parameter.CarpoolDetails.TotalSeats;
            IsEdit = parameter.IsEdit;
            _listingId = parameter.ListingId;

            RaisePropertyChanged(() => IsValid);
            // The title depends on IsEdit, which was set above, so it is refreshed here.
            RaisePropertyChanged(() => TitleTranslation);
        }
    }

    /// <summary>
    /// Details are null when creating a new listing; the listing id is used only for editing and
    /// cancelling.
    /// </summary>
    public class NavParameter : BaseNavParameter
    {
        public NavParameter(CarpoolDetailsDto details, int listingId, string nameForNavResult, bool isEdit = false) :
            base(nameForNavResult)
        {
            ListingId = listingId;
            IsEdit = isEdit;
            CarpoolDetails = details;
        }

        public bool IsEdit { get; set; }
        public int ListingId { get; set; }
        public CarpoolDetailsDto CarpoolDetails { get; set; }
    }
}
