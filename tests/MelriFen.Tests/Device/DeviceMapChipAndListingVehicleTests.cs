using System.Text.RegularExpressions;
using Xunit;

namespace MelriFen.Tests.Device;

/// <summary>
/// Jobs a signed-in user does on the phone: the map filtered by the full-tank chip, and a carpool listing made with
/// the company's car opened.
/// </summary>
public class DeviceMapChipAndListingVehicleTests
{
    [Fact]
    public async Task The_full_tank_chip_leaves_on_the_map_the_cars_the_filter_counts()
    {
        // The phone stands by the seeded cars in Vilnius.
        await using var session = await DeviceSession.StartAsync("54.6872,25.2797");
        await session.SignIn("61234571");

        var transcript = await session.Run("tap btnNearAssetsEmptyState") + await session.Run("camera 54.6872 25.2797 13")
                         + await session.Run("tap bottom_sheet_filter_button") + await session.Run("wait 1500")
                         + await session.Run("tap AssetFilterViewModel.FullTank") + await session.Run("wait 1500");
        var filter = await session.Run("screen");
        transcript += await session.Run("tap serviceFilterActivationButton") + await session.Run("wait 1500");
        var map = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + filter + map);
        Assert.Contains("serviceFilterButtonLabel TextView \"2\" shown", filter);
        // The two cars with a full tank: the Yaris and the Zoe.
        Assert.Equal(new[] { "54.6872,25.2797", "54.6903,25.2631" },
            Regex.Matches(map, @"\(MarkerTag<AssetItemViewModel>\) at (\S+)").Select(m => m.Groups[1].Value));
    }

    [Fact]
    public async Task A_listing_made_with_the_companys_car_names_it_in_its_vehicle_row()
    {
        await using var session = await DeviceSession.StartAsync();
        await session.SignIn("61234572");

        // Tomas's seeded listing is made with the company's car.
        var transcript = await session.OpenListing("Tomas");
        var details = await session.Run("screen");

        Assert.DoesNotContain("threw", transcript + details);
        Assert.Contains("carpool_details_item_value TextView \"CarpoolDetailsViewModel.MelrifenCar\" shown", details);
    }
}
