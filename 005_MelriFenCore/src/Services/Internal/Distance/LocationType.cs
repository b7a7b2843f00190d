/*
 * Two values, Address as 0 and City as 1; a default LocationType is Address.
 */
namespace MelriFen.Core.Services.Internal.Distance
{
	public enum LocationType
	{
		Address,

		City
	}
}
