/*
 * Shows reservation history as a paged list grouped by start month. Initialize schedules the first
 * LoadNextPage after 310 ms, and later pages come through LoadReservationsHistoryPageCommand. Each
 * loaded reservation is wrapped once and added both to the current month group in MyData and to
 * the flat MyDataFlat list. The count of MyDataFlat is the offset for the next request.
 * currentMonth carries over between pages, so a month split across two pages continues in the same
 * group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Xamarin.Essentials;
using Connectivity = Xamarin.Essentials.Connectivity;
using NetworkAccess = Xamarin.Essentials.NetworkAccess;
using MainThread = Xamarin.Essentials.MainThread;

namespace MelriFen.Core.ViewModels.Profile.MyTrips
{
    public class ReservationsHistoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Upper bound on the number of items to fetch. It stays at int.MaxValue until the first
        /// successful response replaces it with the server's TotalNumber, so the first load always
        /// runs.
        /// </summary>
        private int _totalOfSingleMonth = int.MaxValue;
        /// <summary>
        /// Month of the last appended reservation; -1 matches no month, so the first item always
        /// opens a new group.
        /// </summary>
        private int currentMonth = -1;
        private const int PAGE_SIZE = 10;
        private readonly ICountryManager _countryManager;
        private readonly IReservationService _reservationService;
        private readonly IMvxAsyncCommand loadNextPageCommand;
        private readonly IMvxAsyncCommand<MyTripsItemViewModel> showTripCommand;

        /// <summary>
        /// One collection per run of consecutive reservations that share a start month, kept in
        /// arrival order.
        /// </summary>
        private List<MvxObservableCollection<MyTripsItemViewModel>> _myData;
        /// <summary>
        /// Every loaded item in arrival order; its Count sets the paging offset and decides
        /// IsEmpty.
        /// </summary>
        private MvxObservableCollection<MyTripsItemViewModel> _myDataFlat;

        private bool isLoading = true;

        public ReservationsHistoryViewModel(
            IReservationService reservationService,
            ICountryManager countryManager)
        {
            _countryManager = countryManager;
            _reservationService = reservationService;
            loadNextPageCommand = new MvxAsyncCommand(LoadNextPage);
            showTripCommand = new MvxAsyncCommand<MyTripsItemViewModel>(ShowMyTripDetails);
            isLoading = true;
            MyData = new List<MvxObservableCollection<MyTripsItemViewModel>>();
            MyDataFlat = new MvxObservableCollection<MyTripsItemViewModel>();
        }

        public IMvxAsyncCommand LoadReservationsHistoryPageCommand => loadNextPageCommand;
        public IMvxAsyncCommand<MyTripsItemViewModel> ShowReservationHistoryDetailsCommand => showTripCommand;

        /// <summary>
        /// Nothing raises a change for this when items are added; Initialized raises it after each
        /// successful load.
        /// </summary>
        public bool IsEmpty => MyDataFlat.Count == 0;

        public List<MvxObservableCollection<MyTripsItemViewModel>> MyData
        {
            get => _myData;
            set => _myData = value;
        }

        public MvxObservableCollection<MyTripsItemViewModel> MyDataFlat
        {
            get => _myDataFlat;
            set => _myDataFlat = value;
        }

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }

        public string CurrencySymbol => _countryManager.CurrentCountryConfig.CurrencySymbol;

        /// <summary>
        /// The first page load is chained to the delay with ContinueWith and is not awaited, so
        /// Initialize returns before any data arrives.
        /// </summary>
        public override Task Initialize()
        {
            Task.Delay(310).ContinueWith(OnDataChanged);
            EventTracker.MenuTripListOpened();
            return base.Initialize();
        }

        public async Task LoadNextPage()
        {
            int skip = MyDataFlat.Count;
            // Paging stops once the loaded count reaches the server total.
            if (skip >= _totalOfSingleMonth) return;

            IsLoading = true;

            // On the offline and failure paths IsLoading is reset and no change notifications
            // are raised.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated(L.Message.NoInternetConnection));
                IsLoading = false;
                return;
            }
            else
            {
                // Example: with TotalNumber 23 and 10 items loaded, skip is 10 and itemsLeft is
                // 13, so 10 items are requested; the next call requests 3, and the one after that
                // returns at the check above.
                int itemsLeft = _totalOfSingleMonth - skip;
                var resultObject = await _reservationService.GetReservationsHistoryAsync(skip, Math.Min(PAGE_SIZE, itemsLeft));

                if (!resultObject.Success)
                {
                    await CommonService.NotificationService.UnknownErrorAsync();
                    IsLoading = false;
                    return;
                }
                else
                {
                    foreach (var item in resultObject.Result.Reservations)
                    {
                        int itemMonth = item.StartDateTime.Month;
                        if (currentMonth != itemMonth)
                        {
                            currentMonth = itemMonth;
                            MyData.Add(new MvxObservableCollection<MyTripsItemViewModel>());
                        }

                        // Only items in the first month group are created expanded;
                        // isPreviousFirst is true for the first item of each group because that
                        // group is still empty.
                        bool expanded = MyData.Count == 1;
                        bool isPreviousFirst = MyData[MyData.Count - 1].Count == 0;
                        var myTripItem = new MyTripsItemViewModel(item, CurrencySymbol, expanded, isPreviousFirst);
                        MyData[MyData.Count - 1].Add(myTripItem);
                        MyDataFlat.Add(myTripItem);
                    }
                    // The total is refreshed after every successful page, so the stop check uses
                    // the latest server count.
                    _totalOfSingleMonth = resultObject.Result.TotalNumber;                 
                }
            }

            await Task.Delay(50);
            IsLoading = false;
            // The MyData list instance never changes, so this notification is what makes bindings
            // read the groups again.
            await RaisePropertyChanged(() => MyData);
            _ = RaisePropertyChanged("MyScheduledTripData");

            // IsEmpty is re-raised on the main thread once the new items are in MyDataFlat.
            MainThread.BeginInvokeOnMainThread(Initialized);
        }

        private async Task ShowMyTripDetails(MyTripsItemViewModel item)
        {
            // A null item, or one without Item, is ignored; otherwise the reservation Id is passed
            // to the details screen and the event is tracked after navigation returns.
            if (item?.Item != null)
            {
                await Navigation.Navigate<ReservationHistoryDetailsViewModel, int>(item.Item.Id);
                EventTracker.MenuTripOpened();
            }
        }

        /// <summary>
        /// Matches the Func&lt;Task, Task&gt; signature that ContinueWith needs; the completed
        /// delay task is ignored.
        /// </summary>
        private Task OnDataChanged(Task arg)
        {
            return LoadNextPage();
        }

        private void Initialized()
        {
            RaisePropertyChanged(() => IsEmpty);
        }
    }
}
