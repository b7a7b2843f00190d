namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Ordered from widest to closest zoom; None means no interval.
    /// </summary>
    public enum ZoomLevelInterval
    {
        None,
        CountryZoomLevel,
        CityZoomLevel,
        SmallZoomLevel,
        DefaultZoomLevel,
        DetailedZoomLevel,
        ZoomMax5 = 6,
    }
}
