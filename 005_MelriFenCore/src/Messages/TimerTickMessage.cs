/*
 * Publishes a TimerState on each tick through the typed Parameter property.
 */
using MelriFen.Core.Services.Internal;

namespace MelriFen.Core.Messages
{
    public class TimerTickMessage : BaseMessage<TimerState>
    {
        public TimerTickMessage(object sender, TimerState timerState) : base(sender, timerState)
        {
        }
    }
}
