/*
 * Two version strings, kept as internal constants for this assembly.
 */
namespace MelriFen.Api
{
    class ApiVersions
    {
        internal const string PrimaryVersion = "6.2.6.0";
        internal const string SecondaryVersion = "5.1.1.0";
    }
}
