/*
 * Holds only a settable history item for the last completed reservation.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.Services.Internal
{
    public interface ITripHistoryDetailsMapController
    {
        ReservationHistoryDto LastCompletedReservation { get; set; }
    }
}
