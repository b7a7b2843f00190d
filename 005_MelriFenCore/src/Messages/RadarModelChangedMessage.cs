/*
 * Radar model change notice; the one-argument constructor leaves IsAutoReserved false, and the
 * two-argument one sets it from the caller.
 */
namespace MelriFen.Core.Messages
{
    public class RadarModelChangedMessage: BaseMessage
    {
        public RadarModelChangedMessage(object sender) : base(sender)
        {
        }

        public RadarModelChangedMessage(object sender, bool isAutoReserved) : base(sender)
        {
            IsAutoReserved = isAutoReserved;
        }

        public bool IsAutoReserved { get; set; }
    }
}
