/*
 * Maps a map zoom value to a ZoomLevelInterval band, optionally with a marker scale factor, and
 * decides from a band whether a parking zone's pin should show. The thresholds below are checked
 * in ascending order, so the first bound not exceeded picks the band.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;

namespace MelriFen.Core.Utils;

public static class MapZoomLevelHelper
{
    public const float CountryZoomLevel = 6.0f;
    public const float CityZoomLevel = 9.0f;
    public const float SmallZoomLevel = 12.25f;
    public const float DefaultZoomLevel = 15.8f;
    public const float DetailedZoomLevel = 15.5f;

    public static ZoomLevelInterval GetZoomLevelInterval(float currentZoom)
    {
        if (currentZoom <= CountryZoomLevel)
        {
            return ZoomLevelInterval.CountryZoomLevel;
        }

        if (currentZoom <= CityZoomLevel)
        {
            return ZoomLevelInterval.CityZoomLevel;
        }

        if (currentZoom <= SmallZoomLevel)
        {
            return ZoomLevelInterval.SmallZoomLevel;
        }

        // Zooms above 12.25 up to 15.5 fall in the DefaultZoomLevel band; anything above 15.5 is
        // DetailedZoomLevel.
        if (currentZoom <= DetailedZoomLevel)
        {
            return ZoomLevelInterval.DefaultZoomLevel;
        }

        return ZoomLevelInterval.DetailedZoomLevel;
    }

    public static (ZoomLevelInterval, float) GetZoomLevelIntervalAndScale(float currentZoom)
    {
        const float minScale = 0.5f;
        const float maxScale = 1;

        if (currentZoom <= CountryZoomLevel)
        {
            return (ZoomLevelInterval.CountryZoomLevel, maxScale);
        }

        if (currentZoom <= CityZoomLevel)
        {
            return (ZoomLevelInterval.CityZoomLevel, maxScale);
        }

        if (currentZoom <= SmallZoomLevel)
        {
            return (ZoomLevelInterval.SmallZoomLevel, maxScale);
        }

        if (currentZoom <= DetailedZoomLevel)
        {
            var zoomStartedTobeChanged = CityZoomLevel;
            // Scale grows linearly from CityZoomLevel to DetailedZoomLevel: zoom 13 gives 4/6.5 ≈
            // 0.615, rounded to one decimal 0.6, inside the 0.5–1 clamp; zoom 12.5 gives 0.538,
            // which rounds to 0.5.
            var realtiveScale = (currentZoom - zoomStartedTobeChanged) / (DetailedZoomLevel - zoomStartedTobeChanged);
            var relativeScale = (float) Math.Round(realtiveScale, 1, MidpointRounding.ToEven);
            relativeScale = Math.Clamp(relativeScale, minScale, maxScale);
            return (ZoomLevelInterval.DefaultZoomLevel, relativeScale);
        }

        return (ZoomLevelInterval.DetailedZoomLevel, maxScale);
    }

    public static bool IsZonePinVisible(ParkingZoneDto item, ZoomLevelInterval currentZoomInterval)
    {
        // Comparisons follow the enum's declared order: Parking pins show only in the
        // DetailedZoomLevel band, and CBTaxi pins in bands after SmallZoomLevel are hidden when
        // neither price is positive.
        if (item.ZoneType == ParkingZoneType.Parking && currentZoomInterval < ZoomLevelInterval.DetailedZoomLevel)
        {
            return false;
        }

        if (item.ZoneType == ParkingZoneType.CBTaxi &&
            currentZoomInterval > ZoomLevelInterval.SmallZoomLevel
            && (item.TripStartingPrice is null or <= 0)
            && (item.ParkingPrice is null or <= 0))
        {
            return false;
        }

        return true;
    }
}
