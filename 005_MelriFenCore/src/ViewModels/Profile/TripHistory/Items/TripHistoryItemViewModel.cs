/*
 * A plain trip history row that takes all its behavior from the base item, with IsLastItem left
 * false.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.TripHistory.Items
{
    public class TripHistoryItemViewModel : BaseTripHistoryItemViewModel
    {
        public TripHistoryItemViewModel(TripHistoryItemDto reservationHistoriesItemDto) : base(reservationHistoriesItemDto)
        {
        }
    }
}
