/*
 * Declares three cookie categories and a separate list of six detailed cookie sources.
 */
namespace MelriFen.Core.Enum
{
    public enum CookiesType
    {
        Necessary,
        Advertising,
        Marketing,
    }

    public enum CookiesDetailedType
    {
        GoogleMaps,
        AppCenter,
        Firebase,
        Kibana,
        GA4,
        FacebookPixel
    }
}
