/*
 * Parking zone info holding a translated text plus four flags that the sender sets after
 * construction; every flag starts false and the text starts null.
 */
namespace MelriFen.Core.Messages
{
    public class ParkingZoneInfoMessage : BaseMessage
    {
        public ParkingZoneInfoMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }

        public string TranslatedMessage { get; set; }
        public bool IsNoParkingZone { get; set; }
        public bool IsDiscount { get; set; }
        public bool IsReservation { get; set; }
        public bool HasNoInfo { get; set; }
    }
}
