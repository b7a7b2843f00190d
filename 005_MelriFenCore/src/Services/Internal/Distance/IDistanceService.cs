/*
 * Distance and place lookup: a distance in whole meters from one coordinate pair, a nullable
 * seconds estimate from nullable meters, and async address, city and place-id lookups that return
 * predictions or a point.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MelriFen.Core.Models;
using GeoLibrary.Model;

namespace MelriFen.Core.Services.Internal.Distance
{
    public interface IDistanceService
    {
        int HaversineDistanceInMeters(double lat1, double lon1);

        int? GetAvgSecondsFromMeters(int? meters);

        /// <summary>
        /// Both search lookups take an optional CancellationToken that defaults to none, so callers
        /// that pass nothing cannot cancel them.
        /// </summary>
        Task<IList<PlacePredictionItem>> GetLocationsByAddressAsync(
            string address,
            CancellationToken ct = default);

        Task<IList<PlacePredictionItem>> GetLocationsByCityAsync(
            string city,
            CancellationToken ct = default);

        Task<Point> GetPositionByPlaceIdAsync(string placeId);
    }
}
