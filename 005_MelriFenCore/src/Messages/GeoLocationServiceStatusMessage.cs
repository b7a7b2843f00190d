/*
 * Status report with two nullable flags that are set after construction and stay null until the
 * sender assigns them.
 */
namespace MelriFen.Core.Messages
{
    public class GeoLocationServiceStatusMessage : BaseMessage
    {
        public GeoLocationServiceStatusMessage(object sender) : base(sender)
        {
        }

        public bool? PermissionGranted { get; set; }
        public bool? LocationServiceEnabled { get; set; }
    }
}
