/*
 * Shows the details of one past reservation, identified by the integer passed to Prepare. Prepare
 * starts loading the record from the reservation service and reads the currency symbol from the
 * current country config. When the record arrives, the HistoryRecord setter raises change
 * notifications for every property, so all the formatted display strings refresh. A failed load is
 * reported through the notification service, and the receipt command asks the service to email the
 * loaded record's details.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.Profile.MyTrips
{
    public class ReservationHistoryDetailsViewModel : BaseViewModel<int>
    {
        private readonly IReservationService _reservationService;
        private readonly ICountryManager _countryManager;

        private ReservationHistoryDto _historyRecord;
        private string _currency;
        private int reqId;
        private AsyncCommand _getReceiptCommand;

        /// <summary>
        /// Starts true so the view shows loading until LoadDetailsAsync gets a response, whether
        /// that response succeeds or fails.
        /// </summary>
        private bool _isLoading = true;

        public ReservationHistoryDetailsViewModel(ICountryManager countryManager, IReservationService reservationService)
        {
            _reservationService = reservationService;
            _countryManager = countryManager;
            GetReceiptCommand = new AsyncCommand(GetReceiptAsync);
        }

        public override void Prepare(int parameter)
        {
            reqId = parameter;
            // The call is not awaited, so the currency lookup and base.Prepare run without waiting
            // for the response.
            LoadDetailsAsync();
            _currency = _countryManager.CurrentCountryConfig.CurrencySymbol;
            base.Prepare();
        }

        public AsyncCommand GetReceiptCommand
        {
            get => _getReceiptCommand;
            set => _getReceiptCommand = value;
        }

        public ReservationHistoryDto HistoryRecord
        {
            get => _historyRecord;
            set
            {
                SetProperty(ref _historyRecord, value, nameof(HistoryRecord));
                // Every derived display property reads the record, so all of them are re-raised,
                // not only HistoryRecord.
                RaiseAllPropertiesChanged();
            }
        }

        public string Title => string.Format("MyTripTitle".GetTranslated(), reqId);
        /// <summary>
        /// Gives an empty string until the record is loaded. Otherwise it joins make and model with
        /// a space; for example, make X and model Y give "X Y".
        /// </summary>
        public string FullName => _historyRecord != null ?  string.Concat(_historyRecord.Make , " " , _historyRecord.Model) : string.Empty;
        public string StartDate => HistoryRecord?.StartDateTime.MakeShortFormatWithHour();
        public string EndDate => HistoryRecord?.EndDateTime.MakeShortFormatWithHour();
        /// <summary>
        /// With no record loaded, the null-conditional passes null into the template argument.
        /// </summary>
        public string Distance => string.Format("KmUnitText".GetTranslated(), HistoryRecord?.Distance);
        public string Duration => HistoryRecord?.Duration.GetTranslatedAndFormatted();
        public string DiscountPrice => string.Format("CurrencyNoDecimalsTemplate".GetTranslated(), HistoryRecord?.TotalDiscount, _currency);
        public string TotalPrice => string.Format("CurrencyNoDecimalsTemplate".GetTranslated(), HistoryRecord?.TotalPriceWithVAT, _currency);
        /// <summary>
        /// Comparing to true keeps the button hidden while HistoryRecord is null, because null ==
        /// true is false.
        /// </summary>
        public bool ReceiptButtonVisible => HistoryRecord?.UsedPackagePricing == true;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value, nameof(IsLoading));
        }

        private async Task LoadDetailsAsync()
        {
            try
            {
                var response = await _reservationService.GetReservationHistoryItem(reqId);

                if (response.Success)
                {
                    HistoryRecord = response.Result;
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response, "LoadDetailsAsync", "ReservationHistoryDetailsViewModel");
                }

                // This runs after both success and error responses, so the loading state ends
                // either way.
                IsLoading = false;
            }
            catch (System.Exception e)
            {
                Logger.Error(e.Message, "LoadDetailsAsync", "ReservationHistoryDetailsViewModel");
            }
        }

        private async Task GetReceiptAsync()
        {
            try
            {
                // Reads HistoryRecord.Id directly, so a record must already be loaded. The receipt
                // button only becomes visible once a record with UsedPackagePricing set to true is
                // present.
                var response = await _reservationService.SendReservationHistoryDetailsEmail(HistoryRecord.Id);

                if (response.Success)
                {
                    // On success this only shows an info message; nothing in this view model
                    // changes.
                    await CommonService.NotificationService.InfoAsync("DetailsSentToYourEmail".GetTranslated());
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response, "ReceiptSentError", "ReservationHistoryDetailsViewModel");
                }
            }
            catch (System.Exception e)
            {
                // Exceptions here are only logged; no notification is shown to the user.
                Logger.Error(e.Message, "ReceiptSentError", "ReservationHistoryDetailsViewModel");
            }
        }
    }
}
