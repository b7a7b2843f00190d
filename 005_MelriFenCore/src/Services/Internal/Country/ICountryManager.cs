/*
 * Reports the current country as a code, a name and a config, none of them settable, and switches
 * countries through the async SetCountry.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;

namespace MelriFen.Core.Services.Internal.Country
{
    public interface ICountryManager
    {
		CountryCode CurrentCountry { get; }

        CountryName CurrentCountryName { get; }

		Task SetCountry(CountryCode countryCode);

		CountryConfig CurrentCountryConfig { get; }
	}
}
