/*
 * Keeps two in-memory city lists: one rebuilt from server city DTOs by SetupCities, and a fixed
 * set of twelve carpool cities filled once by the constructor. Both properties keep the same List
 * instances for the service's lifetime, and SetupCities only clears and refills Cities, so anyone
 * holding the reference sees the new contents.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Models;
using MelriFen.Core.Utils;

namespace MelriFen.Core.Services.Business;

using DtoCity = Api.Dto.CityDto;

public class CityService : ICityService
{
    /// <summary>
    /// Cities stays empty until SetupCities is called, while CarpoolCities is complete as soon as
    /// construction ends.
    /// </summary>
    public CityService()
    {
        Cities = new List<CityModel>();
        CarpoolCities = new List<CityModel>();

        SetupCarpoolCities();
    }

    public List<CityModel> Cities { get; }

    public List<CityModel> CarpoolCities { get; }

    public void SetupCities(List<DtoCity> citiesDto)
    {
        // Clearing first makes each call a full replacement rather than a merge, and an empty
        // input list leaves Cities empty.
        Cities.Clear();
        foreach (var city in citiesDto)
        {
            // The country is decided by Enum.TryParse, which matches names case-sensitively by
            // default. An entry whose Country fails to parse is logged and dropped instead of
            // stopping the whole load.
            if (!System.Enum.TryParse(city.Country, out CountryCode countryCode))
            {
                Logger.Error($"Cannot parse country code into countryCode enum: {city.Country}");
                continue;
            }

            // The id is the name's string hash, or 0 for a null name, so two entries with the same
            // name get the same id. .NET randomizes string hashes per process, so these ids can
            // differ between runs.
            Cities.Add(new CityModel(
                city.Name?.GetHashCode() ?? 0,
                city.Name,
                city.CountryActiveIconUrl,
                city.CountryInactiveIconUrl,
                city.SearchIconUrl,
                city.Latitude,
                city.Longitude,
                countryCode,
                city.PlaceId
            ));
        }
    }

    /// <summary>
    /// Ids here are fixed at 1 to 12 and are independent of the hash-based ids used in Cities.
    /// </summary>
    void SetupCarpoolCities()
    {
        CarpoolCities.AddRange(new[]
        {
            new CityModel(1, "Vilnius", "vilnius",string.Empty, string.Empty, 54.6872, 25.2797, CountryCode.LT, "ChIJ9QhkXPuT3UYRQNzpcIzRAAQ"),
            new CityModel(2, "Kaunas", "kaunas", string.Empty, string.Empty, 54.8985, 23.9036, CountryCode.LT, "ChIJQ9NnsXAi50YRvIs3x-DRS2E"),
            new CityModel(3, "Klaipėda", "klaipeda", string.Empty, string.Empty, 55.7033, 21.1443, CountryCode.LT, "ChIJi0RH5Prb5EYRoYdtFGe8rIA"),
            new CityModel(4, "Panevėžys", "panevezys", string.Empty, string.Empty, 55.7349, 24.3575, CountryCode.LT, "ChIJT7EPU4sx5kYRgNrpcIzRAAQ"),
            new CityModel(5, "Palanga", "palanga", string.Empty, string.Empty, 55.9196, 21.0694, CountryCode.LT, "ChIJw87HFzIp5UYRmdP3marLBAY"),
            new CityModel(6, "Rīga", "riga", string.Empty, string.Empty, 56.923946, 24.1371, CountryCode.LV, "ChIJ7T0H5bDP7kYRMP7yaM3PAAQ"),
            new CityModel(7, "Tallinn", "tallinn", string.Empty, string.Empty, 59.436962, 24.753574, CountryCode.EE, "ChIJvxZW35mUkkYRcGL8GG2zAAQ"),
            new CityModel(8, "Liepāja", "liepaja", string.Empty, string.Empty, 56.504381, 21.010869, CountryCode.LV, "ChIJLWS6eNKn-kYRgP7yaM3PAAQ"),
            new CityModel(9, "Tartu", "tartu", string.Empty, string.Empty,58.377807, 26.729068, CountryCode.EE, "ChIJ9z1d1dg260YREG38GG2zAAQ"),
            new CityModel(10, "Jelgava", "jelgava", string.Empty, string.Empty, 56.644188, 23.6766675, CountryCode.LV, "ChIJjxbtbksl70YRYBzzaM3PAAQ"),
            new CityModel(11, "Sigulda", "sigulda", string.Empty, string.Empty, 57.149257, 24.859465, CountryCode.LV, "ChIJwX1RQy1O6UYRYB_zaM3PAAQ"),
            new CityModel(12, "Ogre", "ogre", string.Empty, string.Empty, 56.814516, 24.604404, CountryCode.LV, "ChIJm3MEy24l6UYRYBrzaM3PAAQ")
        });
    }
}
