/*
 * The values run from 0 to 6 in declaration order; None is 0 and the default.
 */
namespace MelriFen.Core.Utils
{
    public enum ZoomLevelInterval
    {
        None,
        ZoomMax5,
        CountryZoomLevel,
        CityZoomLevel,
        SmallZoomLevel,
        DefaultZoomLevel,
        DetailedZoomLevel,
    }
}
