/*
 * Re-publishes an existing GeoLocationServiceStatusMessage under a new sender by copying both
 * nullable status flags.
 */
namespace MelriFen.Core.Messages
{
    public class GeoLocationServiceStatusAfterMapControllerMessage : GeoLocationServiceStatusMessage
    {
        public GeoLocationServiceStatusAfterMapControllerMessage(object sender, GeoLocationServiceStatusMessage message)
            : base(sender)
        {
            // The message argument must not be null, or this dereference throws.
            PermissionGranted = message.PermissionGranted;
            LocationServiceEnabled = message.LocationServiceEnabled;
        }
    }
}
