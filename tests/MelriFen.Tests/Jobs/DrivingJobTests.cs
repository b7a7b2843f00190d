using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Radar;
using MelriFen.Core.Services.Business.ReservationHistory;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Map;
using MelriFen.Core.ViewModels.Misc.Feedback;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using MelriFen.Core.ViewModels.Reservation;
using MvvmCross;
using Xunit;
using static MelriFen.Tests.Jobs.JobsHost;

namespace MelriFen.Tests.Jobs;

/// <summary>
/// Finding and driving a car: cars near the phone, a trip from reservation to history, the radar.
/// </summary>
[Collection("Jobs")]
public class DrivingJobTests(JobsHost host)
{
    private static T Get<T>() where T : class => Mvx.IoCProvider.Resolve<T>();

    [Fact]
    public async Task Cars_near_the_phone_are_listed_nearest_first_and_the_map_has_their_zones()
    {
        Get<ILocationProvider>().UpdateLocation(54.6755, 25.2870);
        await host.SignIn();

        // The map screen's nearby sheet.
        var nearby = ViewModelLoader.Load<NearbyDrawerViewModel>();

        Assert.True(await Eventually(() => nearby.NearbyAssets.FirstOrDefault() is { IsPlaceholder: false, Id: 102 }));
        Assert.InRange(nearby.NearbyAssets[0].MetersTo ?? -1, 0, 100);
        Assert.Equal(host.InStore(s => s.FreeCars().Select(c => c.Id).OrderBy(id => id).ToList()),
            nearby.NearbyAssets.Select(a => a.Id).OrderBy(id => id).ToList());
        // The zones the map draws while no car is selected: those that apply to cars, the no-parking area among them.
        Assert.Equal(new[] { "Old Town pedestrian area", "Vilnius", "Vilnius Airport" }, Get<IMainMapController>().Zones.Select(z => z.Name).Order());
    }

    [Fact]
    public async Task A_car_reserved_unlocked_and_stopped_is_in_the_trip_history()
    {
        var user = await host.SignInDriver();
        var reservations = Get<IReservationService>();
        var car = host.InStore(s => s.FreeCars().First(c => c.ServiceId == 1));
        // The phone stands by the car; the user has 1.00 € left on a discount code and a loyalty gift of 0.50 € from earlier trips.
        Get<ILocationProvider>().UpdateLocation(car.Latitude, car.Longitude);
        host.InStore(_ =>
        {
            user.Discounts.Add(new() { Name = "WELCOME10", Value = 1, Valid = true, ValidTo = DateTime.UtcNow.AddDays(30) });
            user.Gifts.Add(new() { RemainingValue = 0.5, CreatedAt = DateTime.UtcNow, ValidTo = DateTime.UtcNow.AddDays(90) });
            return user;
        });

        // On the tariff of the car's service (package 11), as the drawer's reserve button sends it.
        var reserved = await reservations.ReserveAsync(car.Id, 11, null, null);
        Ok(reserved);
        Assert.Equal(ReservationStatus.Reserved, reserved.Result.ReservationStatus);
        Assert.True(await Eventually(() => reservations.CurrentAssetParkingZones.Any(z => z.Name == "Vilnius")));

        var trip = await reservations.StartTripAsync(car.Id);
        Ok(trip);
        Assert.Equal((ReservationStatus.InUse, false), (trip.Result.ReservationStatus, trip.Result.IsLocked));

        Ok(await reservations.StopReservationAsync(trip.Result.Id));
        Assert.Empty(reservations.CurrentReservations);
        Assert.Equal(trip.Result.Id, reservations.LastCompletedReservation.Id);

        var history = await Get<IReservationHistoryService>().GetHistoricalData(0, 10);
        var item = Assert.Single(history.Result.Reservations);
        Assert.Equal((trip.Result.Id, $"{car.Make} {car.Model}"), (item.Id, item.FullName));

        // Its details: a minute on pay as you go, topped up to the tariff's minimal trip price; no package bought; what the
        // code and the gift gave among its discounts.
        var details = ViewModelLoader.Load<TripHistoryDetailsViewModel>();
        details.Prepare(new TripHistoryDetailsViewModel.NavParameter(trip.Result.Id, null));
        Assert.True(await Eventually(() => !details.IsLoading && details.Discounts.Count > 0));
        Assert.Equal(new[] { "0.19 €", "1.81 €" }, details.Pricings.Select(p => p.PricingValue));
        Assert.Equal(new[] { "1.00 €", "0.50 €" }, details.Discounts.Select(d => d.ValueLabel));
        Assert.Equal("0.50 €", details.TotalPrice);
    }

    [Fact]
    public Task A_package_bought_during_a_trip_covers_its_time_and_distance()
    {
        return OnMainThread(async () =>
        {
            await host.SignInDriver();
            var reservations = Get<IReservationService>();
            var drawer = ViewModelLoader.Load<ReservationDrawerViewModel>();
            var car = host.InStore(s => s.FreeCars().First(c => c.ServiceId == 1));
            Get<ILocationProvider>().UpdateLocation(car.Latitude, car.Longitude);
            // Reserved with the 3-hour package, then the weekend one bought as the drawer's purchase pop-over does.
            var reserved = await reservations.ReserveAsync(car.Id, 12, false, null);
            Ok(reserved);
            Ok(await reservations.StartTripAsync(car.Id));
            Assert.True(await Eventually(() => drawer.CurrentPricingPackageFreeDistancePurchased == "of 60 km"));
            var purchase = ViewModelLoader.Load<PurchasePopoverViewModel>();
            purchase.SetPackageData(13);
            await purchase.AlertActionButtons[0].Command.ExecuteAsync();

            Assert.True(await Eventually(() => drawer.CurrentPricingPackageFreeDistancePurchased == "of 400 km"));
            Assert.Equal("of 2 d", drawer.CurrentPricingPackageFreeDurationPurchased);
            Ok(await reservations.StopReservationAsync(reserved.Result.Id));
        });
    }

    [Fact]
    public async Task A_car_reserved_pay_as_you_go_is_on_its_service_s_tariff()
    {
        await host.SignInDriver();
        var drawer = ViewModelLoader.Load<AssetDrawerViewModel>();
        var reservations = Get<IReservationService>();
        var car = await SelectCar(103);
        try
        {
            Assert.True(await Eventually(() => drawer.FirstBlockDescription == string.Format("{0} €/min + {1} €/km", 0.19m, 0.25m)));

            // As the drawer's reserve button sends it: the car with its service's package.
            var reserved = await reservations.ReserveAsync(car.Id, car.PackageId, false, null);
            Ok(reserved);
            Assert.Equal("Pay as you go", (await reservations.GetCurrentPackageInfo()).Result.Title);
            // Given up with a reason, as the cancel form sends it: the reason and comment are kept with the reservation.
            Ok(await reservations.StopReservationAsync(reserved.Result.Id, new StopReservationDto { CancelReasonId = 3, CancelReasonComment = "Plans changed" }));
            var cancel = host.InStore(s => s.Feedback.Last());
            Assert.Equal((3, reserved.Result.Id, "Plans changed"), (cancel.FeedbackId, cancel.ReservationId, cancel.Text));
        }
        finally
        {
            MapViewModel.Instance.SelectedAssetItem = null;
        }
    }

    [Fact]
    public async Task A_trip_on_the_active_subscription_uses_one_of_its_trips()
    {
        await host.SignInSeeded("+37069990004");
        var drawer = ViewModelLoader.Load<AssetDrawerViewModel>();
        var reservations = Get<IReservationService>();
        // The hub tells the app its subscription once it joins.
        await Get<IWebSocketClient>().Connect();
        var car = await SelectCar(101);
        try
        {
            Assert.True(await Eventually(() => drawer.FirstBlockDescription == "8 of 10 trips left"));
            Get<ILocationProvider>().UpdateLocation(car.Latitude, car.Longitude);

            var reserved = await reservations.ReserveAsync(car.Id, car.PackageId, false, null);
            Ok(reserved);
            Assert.True(reserved.Result.SubscriptionUsed);
            Ok(await reservations.StartTripAsync(car.Id));
            Ok(await reservations.StopReservationAsync(reserved.Result.Id));

            Assert.True(await Eventually(() => drawer.FirstBlockDescription == "7 of 10 trips left"));
            // The finished trip: its price on pay as you go (the minimal trip price), and nothing with the subscription.
            var completed = ViewModelLoader.Load<ReservationCompletedViewModel>();
            completed.Prepare(reservations.LastCompletedReservation);
            Assert.Equal(("2.00 €", "0.00 €"), (completed.CompletedTotalPrice, completed.TotalPriceWithSubscription));
        }
        finally
        {
            MapViewModel.Instance.SelectedAssetItem = null;
            await Get<IWebSocketClient>().Disconnect();
        }
    }

    [Fact]
    public async Task Radar_set_is_kept_until_it_is_deleted()
    {
        var user = await host.SignIn();
        var radar = Get<IRadarService>();

        Ok(await radar.SetRadarAsync(new RadarModel { Latitude = 54.70, Longitude = 25.30, Radius = 500 }));
        Assert.True(radar.IsRadarActive);
        Assert.Equal(radar.RadarModel.Id, host.InStore(_ => user.Radar?.Id));

        Ok(await radar.DeleteRadarAsync());
        Assert.False(radar.IsRadarActive);
        Assert.Null(host.InStore(_ => user.Radar));
    }

    /// <summary>Selects the car on the map, as a tap on its marker does.</summary>
    private static async Task<AssetItemViewModel> SelectCar(int id)
    {
        var assets = Get<IAssetService>();
        Assert.True(await Eventually(() => assets.Assets?.ContainsKey(id) == true));
        MapViewModel.Instance.SelectedAssetItem = assets.Assets[id];
        return assets.Assets[id];
    }
}
