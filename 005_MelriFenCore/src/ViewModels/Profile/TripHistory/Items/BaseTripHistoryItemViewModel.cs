/*
 * Wraps one trip history record for display, formatting its name, start time and TotalPriceVat
 * price. It reports taps and paid-state changes to its owner through events rather than acting on
 * them itself.
 */
using System;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.TripHistory.Items
{
    public class BaseTripHistoryItemViewModel : IBaseTripHistoryItemViewModel
    {
        private bool _isPaid;

        public BaseTripHistoryItemViewModel(TripHistoryItemDto reservationHistoriesItemDto)
        {
            ReservationHistoriesItemDto = reservationHistoriesItemDto;
            ItemClickedCommand = new MvxCommand(ItemClickedCommandBehavior);
            // The paid flag is copied once; later sets change only this item, not the DTO.
            _isPaid = reservationHistoriesItemDto.IsPaid;
        }

        public event EventHandler<int> Clicked;

        public event EventHandler<bool> PaidChanged;

        public TripHistoryItemDto ReservationHistoriesItemDto { get; private set; }

        public string AssetName => ReservationHistoriesItemDto.FullName;

        public string TripStartDateTime => ReservationHistoriesItemDto.StartDateTime.MakeShortFormatWithHour();

        /// <summary>
        /// The translated text is a format string whose {0} receives TotalPriceVat.
        /// </summary>
        public string TripPrice => string.Format("TripHistoryItemViewModel.Price".GetTranslated(),
            ReservationHistoriesItemDto.TotalPriceVat);

        public bool IsPaid
        {
            get => _isPaid;
            set
            {
                _isPaid = value;
                // Raised on every set, including when the value is unchanged.
                PaidChanged?.Invoke(this, _isPaid);
            }
        }

        public IMvxCommand ItemClickedCommand { get; private set; }

        public virtual bool IsLastItem => false;

        private void ItemClickedCommandBehavior()
        {
            // Listeners receive the record's Id as the event argument.
            Clicked?.Invoke(this, ReservationHistoriesItemDto.Id);
        }
    }
}
