/*
 * Broadcasts a List<ReservationDto> through the typed Parameter, so subscribers share the sender's
 * list instance.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;

namespace MelriFen.Core.Messages
{
    public class CurrentReservationsUpdatedMessage: BaseMessage<List<ReservationDto>>
    {
        public CurrentReservationsUpdatedMessage(object sender, List<ReservationDto> reservations) : base(sender, reservations)
        {
        }
    }
}
