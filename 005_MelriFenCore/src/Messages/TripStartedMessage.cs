/*
 * Publishes a List<ReservationDto> when a trip starts, through the typed Parameter property.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;

namespace MelriFen.Core.Messages
{
    public class TripStartedMessage : BaseMessage<List<ReservationDto>>
    {
        public TripStartedMessage(object sender, List<ReservationDto> parameter) : base(sender, parameter)
        {
        }
    }
}
