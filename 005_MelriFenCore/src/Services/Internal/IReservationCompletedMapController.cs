/*
 * Holds the most recent completed reservation history entry, which can be read and replaced.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.Services.Internal
{
    public interface IReservationCompletedMapController
    {
        ReservationHistoryDto LastCompletedReservation { get; set; }
    }
}
