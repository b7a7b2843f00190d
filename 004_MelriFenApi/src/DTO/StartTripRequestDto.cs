/*
 * Phone coordinates sent to start a trip; the default property names serve as JSON keys.
 */
namespace MelriFen.Api.Dto
{
    public class StartTripRequestDto
    {
        public double PhoneLongitude { get; set; }

        public double PhoneLatitude { get; set; }
    }
}
