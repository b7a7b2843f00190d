using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MelriFen.Api.Enum;
using MelriFen.Backend;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace MelriFen.Tests.Device;

/// <summary>
/// The app as a user starts it: the device stand-in in its own process (typed commands on its input) against the
/// backend stand-in in this one, on a free loopback port, with a new folder for the phone's data.
/// </summary>
internal sealed class DeviceSession : IAsyncDisposable
{
    private DeviceSession(WebApplication backend, Process device)
    {
        Backend = backend;
        Device = device;
        Errors = device.StandardError.ReadToEndAsync();
    }

    public WebApplication Backend { get; }

    public Process Device { get; }

    public Task<string> Errors { get; }

    /// <param name="location">The phone's position, "lat,lon"; none: no position fix.</param>
    public static async Task<DeviceSession> StartAsync(string location = null)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        listener.Stop();
        var backend = BackendApp.Build(new[] { "--urls", url });
        await backend.StartAsync();

        var start = new ProcessStartInfo("dotnet")
        {
            ArgumentList = { typeof(MelriFen.Device.Device).Assembly.Location },
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            Environment =
            {
                ["MELRIFEN_BACKEND_URL"] = url,
                ["MELRIFEN_HUB_URL"] = url + "api/MainHub",
                ["MELRIFEN_DEVICE_DATA"] = Directory.CreateTempSubdirectory("melrifen-device-test").FullName,
            },
        };
        if (location != null)
            start.Environment["MELRIFEN_DEVICE_LOCATION"] = location;
        return new DeviceSession(backend, Process.Start(start)!);
    }

    /// <summary>Types one command and reads the device's answer to it, with what it told meanwhile.</summary>
    public async Task<string> Run(string command)
    {
        await Device.StandardInput.WriteLineAsync(command + "\nwait 1");
        var answer = new StringBuilder();
        for (var line = await ReadLine(); line != "waited 1 ms"; line = await ReadLine())
        {
            if (line == null)
                throw new InvalidOperationException(answer + await Errors);
            answer.AppendLine(line);
        }
        return answer.ToString();
    }

    /// <summary>
    /// A new user registers on the phone with the code the backend sent, the rules taken as accepted, and makes
    /// passcode 1234.
    /// </summary>
    public async Task<User> SignIn(string phone)
    {
        await Run("tap continueButton");
        await Run("type PhoneNumberEditText " + phone);
        await Run("tap PhoneNumberNextButton");
        await Run("type et_hidden_code " + InStore(store => store.Registrations["370" + phone].Code));
        var user = InStore(store =>
        {
            var u = store.FindUser("+370" + phone);
            u.AgreementsAccepted = true;
            return u;
        });
        await Run("tap actionButton");
        foreach (var digit in "12341234")
            await Run("tap numberButton" + digit);
        await Run("wait 3000");
        return user;
    }

    /// <summary>A seeded user signs in on the phone with the code the backend sent to the new device, and makes
    /// passcode 1234.</summary>
    public async Task<string> SignInSeeded(string phone)
    {
        var transcript = await Run("tap continueButton") + await Run("type PhoneNumberEditText " + phone)
                         + await Run("tap PhoneNumberNextButton")
                         + await Run("type et_hidden_code " + InStore(store => store.FindUser("+370" + phone).DeviceCode))
                         + await Run("wait 2000") + await Run("tap actionButton");
        foreach (var digit in "12341234")
            transcript += await Run("tap numberButton" + digit);
        return transcript + await Run("wait 3000");
    }

    /// <summary>A new user signed in on the phone who may drive: the licence approved and a card kept.</summary>
    public async Task<User> SignInDriver(string phone)
    {
        var user = await SignIn(phone);
        return InStore(_ =>
        {
            user.License = DriverLicenseStatus.Approved;
            user.Cards.Add(new() { Id = 9001, Name = "Visa **** 4242", Default = true, Type = CreditCardType.Visa });
            return user;
        });
    }

    /// <summary>The user asked earlier for a seat in the driver's car: the request and their chat stand.</summary>
    public Request AskedForSeat(User user, string driver) => InStore(store =>
    {
        var listing = store.Listings.First(l => l.DriverName == driver);
        var chat = new Chat { Id = store.NextId(), ListingId = listing.Id, PassengerId = user.Id };
        store.Chats.Add(chat);
        listing.Requests.Add(new Request { Id = store.NextId(), ChatId = chat.Id, PassengerId = user.Id });
        return listing.Requests.Last();
    });

    /// <summary>The profile's carpooling opened, its rules gone through.</summary>
    public async Task<string> OpenCarpooling()
    {
        var transcript = await Run("item viewpager 2") + await Run("tap ProfileViewModel.Carpooling");
        foreach (var step in new[] { "arrowForward", "arrowForward", "arrowForward", "finishCheck" })
            transcript += await Run("tap " + step);
        return transcript + await Run("tap ProfileViewModel.Carpooling");
    }

    /// <summary>From the profile's carpooling, its rules gone through, the listings found and the driver's opened.</summary>
    public async Task<string> OpenListing(string driver) =>
        await OpenCarpooling() + await Run("tap btn_Find") + await Run("wait 1500") + await Run("tap " + driver) + await Run("wait 1500");

    /// <summary>The nearest car picked from the nearby list: its drawer open.</summary>
    public async Task<string> PickNearestCar() =>
        await Run("tap btnNearAssetsEmptyState") + await Run("wait 1500")
        + await Run("item radarAssets_listView1 0") + await Run("wait 1500");

    /// <summary>The nearest car picked from the nearby list and its package list opened, the costs-and-fees story (shown
    /// first, once) closed.</summary>
    public async Task<string> OpenNearestCarsPackages() =>
        await PickNearestCar()
        + await Run("tap asset_drawer_package_item") + await Run("wait 1500")
        + await Run("tap closeButton") + await Run("wait 1500");

    /// <summary>The nearest car reserved on pay as you go (the costs-and-fees story, shown first, closed), with the
    /// franchise, and unlocked: the trip begins.</summary>
    public async Task<string> StartTripInNearestCar() =>
        await PickNearestCar()
        + await Run("tap asset_drawer_pay_as_you_go_item") + await Run("wait 1500")
        + await Run("tap closeButton") + await Run("tap view_action_button_card_view")
        + await Run("tap franchiseButton") + await Run("wait 3000")
        + await UnlockReservedCar();

    /// <summary>The reserved car unlocked, the minimal trip price taken: the trip begins.</summary>
    public async Task<string> UnlockReservedCar() =>
        await Run("tap reservationUnlockButton") + await Run("wait 1500")
        + await Run("tap MinimalTripPricePopoverViewModel.AlertActionTitleUnlock") + await Run("wait 3000");

    /// <summary>The date picked in the date picker's dialog on screen and the time in the time picker's dialog its OK
    /// opens, each turned to as on its wheels and taken with OK.</summary>
    public async Task<string> PickDateAndTime(DateTime when)
    {
        var transcript = "";
        foreach (var (picker, value) in new[] { ("DatePicker", "yyyy-MM-dd"), ("TimePicker", "HH:mm") })
        {
            // The picker has neither id nor text: it is named by the handle screen lists it with.
            var handle = System.Text.RegularExpressions.Regex.Match(await Run("screen"), $@"- {picker} .* (@\d+)").Groups[1].Value;
            transcript += await Run($"type {handle} {when.ToString(value, System.Globalization.CultureInfo.InvariantCulture)}")
                          + await Run("tap OK");
        }
        return transcript;
    }

    /// <summary>Reads or changes the backend's state between the app's requests.</summary>
    public T InStore<T>(Func<Store, T> work)
    {
        var store = Backend.Services.GetRequiredService<Store>();
        store.Gate.Wait();
        try
        {
            return work(store);
        }
        finally
        {
            store.Gate.Release();
        }
    }

    private Task<string> ReadLine() => Device.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromMinutes(2));

    public async ValueTask DisposeAsync()
    {
        if (!Device.HasExited)
        {
            var rest = Device.StandardOutput.ReadToEndAsync();
            await Device.StandardInput.WriteLineAsync("quit");
            await rest.WaitAsync(TimeSpan.FromMinutes(1));
            await Device.WaitForExitAsync();
        }
        Device.Dispose();
        await Backend.DisposeAsync();
    }
}
