/*
 * Holds the PaRes and MD strings as two plain properties, without JSON attributes.
 */
namespace MelriFen.Api.Dto
{
    public class ThreeDSecureResult
    {
        public string PaRes { get; set; }
        public string MD { get; set; }
    }
}
