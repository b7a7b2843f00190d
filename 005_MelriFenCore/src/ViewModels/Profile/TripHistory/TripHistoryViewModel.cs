/*
 * Shows the signed-in user's past reservations as one flat list that groups trips into month
 * sections. `LoadTrips` fetches one page at a time from `IReservationHistoryService`, using the
 * running count of received trips as the offset. For each trip it appends a month header row, a
 * plain trip row or a last-in-section row to `Trips`. Paging stops once the count reaches the
 * total the server reported. Each trip row opens a details screen. A paid result coming back from
 * that screen marks the matching row as paid through a messenger subscription made just before
 * navigating.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using MelriFen.Api;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.ReservationHistory;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using MelriFen.Core.ViewModels.Profile.TripHistory.Items;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.TripHistory;

public class TripHistoryViewModel : BaseViewModel
{
    /// <summary>
    /// Largest page requested; the last page asks only for what remains.
    /// </summary>
    private const int PageSize = 100;
    private readonly IReservationHistoryService _reservationHistoryService;
    /// <summary>
    /// Trips already received, used as the offset of the next request.
    /// </summary>
    private int _currentTotal;
    private bool _isLoading;
    /// <summary>
    /// Month number of the section being filled; -1 matches no month, so the first trip always
    /// opens a section.
    /// </summary>
    private int _currentSectionMonth = -1;
    /// <summary>
    /// Starts at `Int32.MaxValue` so the end check cannot stop the first call; after each page it
    /// holds the server's total.
    /// </summary>
    private int _totalNumber = Int32.MaxValue;

    public TripHistoryViewModel(IReservationHistoryService reservationHistoryService)
    {
        _reservationHistoryService = reservationHistoryService;
        Trips = new ObservableCollection<ITripHistoryItemViewModel>();

        ExploreCarsCommand = new MvxCommand(ExploreCarsCommandBehavior);
    }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }

    /// <summary>
    /// Computed without a backing field, so the view only sees a new value when `IsNoTripsVisible`
    /// is raised, as `Initialize` does after the first load.
    /// </summary>
    public bool IsNoTripsVisible => !IsLoading && Trips.Count == 0;
    public ObservableCollection<ITripHistoryItemViewModel> Trips { get; set; }
    public IMvxCommand ExploreCarsCommand { get; set; }

    public override async Task Initialize()
    {
        await base.Initialize();
        await LoadTrips();

        await RaisePropertyChanged(nameof(IsNoTripsVisible));
    }

    public async Task LoadTrips()
    {
        if (!NetworkService.IsNetworkAvailable)
        {
            await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
            return;
        }

        // Example: if the server reports 230, pages cover offsets 0, 100 and 200, and a fourth
        // call returns here because 230 >= 230.
        if (_currentTotal >= _totalNumber)
        {
            return;
        }

        IsLoading = true;
        
        // This is a workaround for an iOS UICollection's loading. It did not work properly without a Delay.
        if (IsIos && Trips.Count == 0)
        {
            await Task.Delay(1000);
        }
        
        // The count is capped by what remains; for a total of 230 and an offset of 200 it is
        // `Math.Min(100, 30)` = 30.
        var response = await _reservationHistoryService.GetHistoricalData(_currentTotal,
            Math.Min(PageSize, _totalNumber - _currentTotal));

        if (!response.Success)
        {
            await CommonService.NotificationService.ErrorAsync(response);
            // A failed page shows the error and leaves the screen instead of showing a partial
            // list.
            BackCommand.Execute();
            return;
        }

        for (var index = 0; index < response.Result.Reservations.Count; index++)
        {
            TripHistoryItemDto tripHistoryItemDto = response.Result.Reservations[index];
            TripHistoryItemDto? nextItemAfter =
                response.Result.Reservations.Count > index + 1 ? response.Result.Reservations[index + 1] : null;
            // A section breaks whenever the month number differs from the previous trip's. For a
            // page of March, March, February the rows are: March header, plain March, last-section
            // March, February header, plain February. The page's final trip has no next item, so
            // it stays plain until the next page starts a new month and replaces it.
            if (_currentSectionMonth != tripHistoryItemDto.StartDateTime.Month)
            {
                // Change the last item of previous month section into last section style.
                if (index == 0 && Trips.LastOrDefault() is TripHistoryItemViewModel item)
                {
                    Trips.Remove(item);
                    Trips.Add(GetTripHistoryLastSectionItemViewModel(item.ReservationHistoriesItemDto));
                }

                _currentSectionMonth = tripHistoryItemDto.StartDateTime.Month;
                Trips.Add(GetTripHistorySectionHeaderViewModel(tripHistoryItemDto));
            }

            // If this is the last item of the month section.
            if (nextItemAfter is not null && _currentSectionMonth != nextItemAfter.StartDateTime.Month)
            {
                Trips.Add(GetTripHistoryLastSectionItemViewModel(tripHistoryItemDto));
            }
            else
            {
                Trips.Add(GetTripHistoryItemViewModel(tripHistoryItemDto));
            }
        }

        // Both counters are updated only after the rows are added, so the next call continues
        // after these trips.
        _currentTotal += response.Result.Reservations.Count;
        _totalNumber = response.Result.TotalNumber;
        IsLoading = false;
    }

    private TripHistorySectionHeaderViewModel GetTripHistorySectionHeaderViewModel(TripHistoryItemDto tripHistoryItemDto)
    {
        // The header is marked first only when it is added to an empty list, which is the top of
        // the first page.
        return new TripHistorySectionHeaderViewModel
        {
            IsFirstSection = Trips.Count == 0,
            Title = GetTripHistorySectionHeaderTitle(
                tripHistoryItemDto.StartDateTime
            )
        };
    }

    private TripHistoryLastSectionItemViewModel
        GetTripHistoryLastSectionItemViewModel(TripHistoryItemDto tripHistoryItemDto)
    {
        var tripHistoryLastSectionItemViewModel = new TripHistoryLastSectionItemViewModel(
            tripHistoryItemDto
        );
        // Trip rows report their reservation id through `Clicked`, which opens the details screen
        // for that id.
        tripHistoryLastSectionItemViewModel.Clicked += async (s, id) => await OpenTripDetails(id);
        return tripHistoryLastSectionItemViewModel;
    }

    private TripHistoryItemViewModel GetTripHistoryItemViewModel(TripHistoryItemDto tripHistoryItemDto)
    {
        var tripHistoryItemViewModel = new TripHistoryItemViewModel(
            tripHistoryItemDto
        );
        tripHistoryItemViewModel.Clicked += async (s, id) => await OpenTripDetails(id);
        return tripHistoryItemViewModel;
    }

    /// <summary>
    /// The month name comes from the current culture and passes through `FirstLetterToUpper`. The
    /// year is appended only for trips from an earlier year than now, so a March trip from this
    /// year reads "March" and one from an earlier year reads "March" plus its year.
    /// </summary>
    private string GetTripHistorySectionHeaderTitle(DateTimeOffset tripStartDateTime)
    {
        string tripHistorySectionTitle = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(tripStartDateTime.Month).FirstLetterToUpper();

        if (tripStartDateTime.Year < SystemDateTime.Now.Year)
        {
            tripHistorySectionTitle += $" {tripStartDateTime.Year}";
        }

        return tripHistorySectionTitle;
    }

    private async Task OpenTripDetails(int id)
    {
        // The subscription is made before navigating so the details screen's result can reach this
        // view model; the token is kept in `NavigationResultMessageToken`.
        NavigationResultMessageToken =
            CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<TripHistoryDetailsViewModel.NavResult>>(
                OnTripHistoryPaidNavigationResultMessage
            );

        await Navigation.Navigate<TripHistoryDetailsViewModel, TripHistoryDetailsViewModel.NavParameter>(
            new TripHistoryDetailsViewModel.NavParameter(id, ClassName)
        );

        EventTracker.MenuTripOpened();
    }

    /// <summary>
    /// This runs on a thread-pool thread. It only reacts when the result says the trip was paid,
    /// and then flags every trip row whose reservation id matches.
    /// </summary>
    private void OnTripHistoryPaidNavigationResultMessage(
        NavigationResultMessage<TripHistoryDetailsViewModel.NavResult> msg)
    {
        if (msg.Parameter.WasPaid)
        {
            // A snapshot of the list is iterated, so a change to `Trips` during the loop does not
            // break the enumeration.
            foreach (var trip in Trips.ToList())
            {
                // Plain and last-section rows are both trip rows, so either is marked paid.
                if (trip is BaseTripHistoryItemViewModel tripHistoryItemViewModel
                    && tripHistoryItemViewModel.ReservationHistoriesItemDto.Id == msg.Parameter.Id)
                {
                    tripHistoryItemViewModel.IsPaid = true;
                }
            }
        }
    }
    
    /// <summary>
    /// The main view is switched to the map tab before this screen closes itself.
    /// </summary>
    private void ExploreCarsCommandBehavior()
    {
        MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
        Navigation.Close(this);
    }
}
