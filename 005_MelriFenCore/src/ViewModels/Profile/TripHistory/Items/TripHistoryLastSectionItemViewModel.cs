/*
 * The trip history row that closes a section, marked by IsLastItem returning true; everything else
 * comes from the base item.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.ViewModels.Profile.TripHistory.Items
{
    public class TripHistoryLastSectionItemViewModel : BaseTripHistoryItemViewModel
    {
        public TripHistoryLastSectionItemViewModel(TripHistoryItemDto reservationHistoriesItemDto) : base(reservationHistoriesItemDto)
        {
        }

        public override bool IsLastItem => true;
    }
}
