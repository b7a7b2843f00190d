/*
 * Measures the distance from the location provider's saved location to a point, turns meters into
 * walking seconds, and queries the Google Places web service. That service is used for
 * autocomplete predictions and for a place's coordinates. The MELRIFEN_PLACES_URL environment
 * variable can replace the service host. Each request creates and disposes its own HttpClient.
 * Autocomplete results are biased toward the provider's current Location, while distances are
 * measured from SavedLocation.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Models.Google.Places;
using MelriFen.Core.Utils;
using Microsoft.Maui.Devices.Sensors;
using System.Globalization;
using System.Net;
using System.Text.Json;
using PointGeoLibrary = GeoLibrary.Model.Point;

namespace MelriFen.Core.Services.Internal.Distance;

public class DistanceService : IDistanceService
{
    private const double Radius = 6378160.0; // meter
    private const double PIx = Math.PI;

    /// <summary>
    /// Walking speed used by GetAvgSecondsFromMeters.
    /// </summary>
    private const double AvgHumanMetersPerSecond = 1.12;
    private const string GoogleMapsApiKey = "YOUR_GOOGLE_MAPS_API_KEY";

    private readonly ILocationProvider _locationService;

    public DistanceService(ILocationProvider locationService)
    {
        _locationService = locationService;
    }


    /// <summary>
    /// Returns 0 when no location is saved, which looks the same as a zero distance. The result is
    /// truncated to whole meters.
    /// </summary>
    public int HaversineDistanceInMeters(double lat1, double lon1)
    {
        if (_locationService.SavedLocation == null)
        {
            return 0;
        }

        double dLon = Radians(lon1 - (_locationService.SavedLocation?.Longitude).GetValueOrDefault());
        double dLat = Radians(lat1 - (_locationService.SavedLocation?.Latitude).GetValueOrDefault());

        // This is the haversine term. Worked example: for 1 degree of latitude at the same
        // longitude, dLat is 0.017453 rad and term is sin²(0.0087266), about 7.615e-5. Then tmp
        // comes back as 0.017453 rad, and times Radius that gives 111319.5, returned as 111319.
        double term = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                      Math.Cos(Radians((_locationService.SavedLocation?.Latitude).GetValueOrDefault())) *
                      Math.Cos(Radians(lat1)) *
                      (Math.Sin(dLon / 2) * Math.Sin(dLon / 2));
        {
            double tmp = 2 * Math.Atan2(Math.Sqrt(term), Math.Sqrt(1 - term));
            double res = tmp * Radius;
            return (int)res;
        }
    }

    public int? GetAvgSecondsFromMeters(int? meters)
    {
        if (meters == null)
        {
            return null;
        }

        // Division by 1.12 followed by truncation: 100 m gives 89.28, returned as 89.
        return (int)(meters / AvgHumanMetersPerSecond);
    }


    private static double Radians(double x)
    {
        return x * PIx / 180;
    }

    public async Task<IList<PlacePredictionItem>> GetLocationsByCityAsync(string city, CancellationToken ct = default)
    {
        var locations = await GetLocationsWithType(city, LocationType.City, ct);

        // Keeps the first prediction for each distinct Title, in the order the service returned
        // them.
        return locations.GroupBy(x => x.Title).Select(y => y.First()).ToList();
    }

    public async Task<IList<PlacePredictionItem>> GetLocationsByAddressAsync(string address, CancellationToken ct = default)
    {
        return await GetLocationsWithType(address, LocationType.Address, ct);
    }

    /// <summary>
    /// Asks only for the geometry field and builds the point as longitude first, then latitude.
    /// Returns null on an empty body, a non-OK status or a TaskCanceledException such as a timeout.
    /// Error HTTP statuses throw from EnsureSuccessStatusCode and are not caught here.
    /// </summary>
    public async Task<PointGeoLibrary?> GetPositionByPlaceIdAsync(string placeId)
    {
        try
        {
            var content =
                $"/maps/api/place/details/json?placeid={placeId}&key={GoogleMapsApiKey}&fields=geometry";

            using var client = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("MELRIFEN_PLACES_URL") ?? "https://maps.googleapis.com") };
            

            var response = await client.GetAsync(content);
            response.EnsureSuccessStatusCode();

            var responseData = await response.Content.ReadAsStringAsync();

            if (!string.IsNullOrEmpty(responseData))
            {

                var result = JsonSerializer.Deserialize<GooglePlaceResponse>(responseData);

                if (result != null && result.Status == GooglePlaceResponseStatus.OK)
                {
                    return new PointGeoLibrary(result.Result.Geometry.Location.Longitude, result.Result.Geometry.Location.Latitude);
                }
            }

            return null;
        }
        catch (TaskCanceledException ct)
        {
            Logger.Error(ct);
            return null;
        }
    }

    private async Task<IList<PlacePredictionItem>> GetLocationsWithType(string input, LocationType locationType, CancellationToken ct = default)
    {
        // Input is URL-encoded, and results are limited to four country components. The language
        // is the parent of the current UI culture, so lt-LT sends lt.
        string options = $"/maps/api/place/autocomplete/json?input={WebUtility.UrlEncode(input)}&key={GoogleMapsApiKey}&components=country:lt|country:lv|country:ee|country:pl" +
                                     $"&language={CultureInfo.CurrentUICulture.Parent.TwoLetterISOLanguageName}";
        if (_locationService.Location != null)
        {
            // Invariant formatting keeps a decimal point in any culture. For example it sends
            // 54.68,25.28 rather than 54,68,25,28, which would break the latitude,longitude pair.
            options += FormattableString.Invariant($"&location={_locationService.Location.Latitude},{_locationService.Location.Longitude}");

        }
        if (locationType == LocationType.City)
        {
            // Only city searches add the cities type filter; address searches are unfiltered.
            options += $"&types=(cities)";
        }


        using var client = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("MELRIFEN_PLACES_URL") ?? "https://maps.googleapis.com") };
        
        var response = await client.GetAsync(options, ct);
        response.EnsureSuccessStatusCode();

        var responseData = await response.Content.ReadAsStringAsync();

        if (!string.IsNullOrEmpty(responseData))
        {
            var result = JsonSerializer.Deserialize<GooglePlaceResponse>(responseData);

            if (result != null && result.Status == GooglePlaceResponseStatus.OK)
            {
                return result.Predictions?.Select(a => new PlacePredictionItem()
                {
                    Title = a.ToMelriFenFormattedDescription(),
                    PlaceId = a.Id,
                    Predictions = a.Terms
                }).ToList()!;
            }

            Logger.Info($"GoogleResponseException: {result.Status}");
        }
        Logger.Info("GoogleResponse returned empty.");
            // A non-OK status or an empty body ends in an empty list, while HTTP errors and
            // cancellation propagate to the caller.
            return new List<PlacePredictionItem>();
    }
}
