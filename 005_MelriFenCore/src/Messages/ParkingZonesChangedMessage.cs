/*
 * Zone change notice whose TranslatedMessage, Duration and HideToast are set after construction;
 * Duration starts as TimeSpan.Zero.
 */
using System;

namespace MelriFen.Core.Messages
{
    public class ParkingZonesChangedMessage : BaseMessage
    {
        public ParkingZonesChangedMessage(object sender, object parameter = null) : base(sender, parameter)
        {
        }

        public string TranslatedMessage { get; set; }
        public TimeSpan Duration { get; set; }
        public bool HideToast { get; set; }
    }
}
