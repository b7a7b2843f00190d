/*
 * Returns one CountryCode synchronously, with no separate success flag or out parameter.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.Services.Internal.Country
{
	public interface IUserCountryProvider
	{
		CountryCode TryToGetUserCountry();
	}
}
