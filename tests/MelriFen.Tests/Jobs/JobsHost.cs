using MelriFen.Api.Models;
using MelriFen.Backend;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Services.Internal.StateMachine;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.MainTabs;
using MelriFen.Core.ViewModels.Reservation;
using MelriFen.Tests.Backend;
using MelriFen.Tests.Core;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Xunit;

namespace MelriFen.Tests.Jobs;

/// <summary>
/// The app as it starts on the phone (the MvvmCross setup with App, then its start screen), against
/// the backend stand-in on a free loopback port, reached through MELRIFEN_BACKEND_URL and
/// MELRIFEN_HUB_URL. The host's services do nothing, except the network (up) and the location (on).
/// </summary>
public sealed class JobsHost : IAsyncLifetime
{
    private static readonly string[] Settings = { "MELRIFEN_BACKEND_URL", "MELRIFEN_HUB_URL", "HOME" };
    private readonly Dictionary<string, string> _saved = Settings.ToDictionary(s => s, Environment.GetEnvironmentVariable);
    private readonly string _home = Directory.CreateTempSubdirectory("melrifen-jobs").FullName;
    private WebApplication _backend;
    private Store _store;
    private int _users;

    public RecordingPresenter Presenter { get; } = new();

    public async Task InitializeAsync()
    {
        (_backend, var url) = await BackendRegistrationLoginTests.StartBackend();
        _store = _backend.Services.GetRequiredService<Store>();
        Environment.SetEnvironmentVariable("MELRIFEN_BACKEND_URL", url);
        Environment.SetEnvironmentVariable("MELRIFEN_HUB_URL", url + "api/MainHub");
        // Downloaded translation files go to the user's documents: a folder of this run's own.
        Environment.SetEnvironmentVariable("HOME", _home);
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify));

        var started = new TaskCompletionSource();
        CoreHost.Setup(Presenter, new CoreHost.NetworkUp(), new LocationOn());
        using var token = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<TimerTickMessage>(m =>
        {
            if (m.Parameter.IsAppStartFinished) started.TrySetResult();
        }, MvxReference.Strong);
        await Mvx.IoCProvider.Resolve<IMvxAppStart>().StartAsync();
        // The host's part: the main view runs its tabs' command, its tabs' fragments attached.
        AttachTabs(true);
        await MainViewModel.Instance.InitTabsCommand.ExecuteAsync();
        if (await Task.WhenAny(started.Task, Task.Delay(TimeSpan.FromSeconds(60))) != started.Task)
        {
            throw new TimeoutException($"The app's start did not finish: map initialized {MapViewModel.Instance?.IsInitialized}, "
                + $"sign-in {Mvx.IoCProvider.Resolve<IAuthorizeService>().Status}.");
        }
    }

    /// <summary>
    /// Registers a new user by phone and the code the backend sent, signs in and sets the passcode,
    /// as the app's sign-in screens do.
    /// </summary>
    public async Task<User> SignIn(string firstName = "Ona")
    {
        var n = Interlocked.Increment(ref _users);
        var phone = $"+3706{n:0000000}";
        var registration = Mvx.IoCProvider.Resolve<IRegistrationService>();
        Ok(await registration.StartRegistration(phone));
        Ok(await registration.ConfirmRegistration(phone, InStore(s => s.Registrations[Http.Digits(phone)].Code)));
        Ok(await registration.FinishRegistration(phone, $"user{n}@example.com", firstName, "Testaitė"));
        Ok(await Mvx.IoCProvider.Resolve<IAuthorizeService>().LoginAsync(phone));
        Assert.True(await Mvx.IoCProvider.Resolve<IPasscodeService>().CreatePasscode("1234"));
        return InStore(s => s.FindUser(phone));
    }

    /// <summary>
    /// Signs in a user of the backend's seed by phone, as on a new phone: the code the backend sent for
    /// this device, then the passcode.
    /// </summary>
    public async Task<User> SignInSeeded(string phone)
    {
        var auth = Mvx.IoCProvider.Resolve<IAuthorizeService>();
        Assert.Equal("DeviceVerificationNeeded", (await auth.LoginAsync(phone)).MessageKey);
        Ok(await Mvx.IoCProvider.Resolve<IRegistrationService>().ConfirmRegistration(phone, InStore(s => s.FindUser(phone).DeviceCode)));
        Ok(await auth.LoginAsync(phone));
        Assert.True(await Mvx.IoCProvider.Resolve<IPasscodeService>().CreatePasscode("1234"));
        return InStore(s => s.FindUser(phone));
    }

    /// <summary>
    /// Signs in a user who can drive: the licence checked and a card added (their own jobs have tests).
    /// </summary>
    public async Task<User> SignInDriver()
    {
        var user = await SignIn();
        InStore(s =>
        {
            user.License = MelriFen.Api.Enum.DriverLicenseStatus.Approved;
            user.Cards.Add(new() { Id = s.NextId(), Name = "Visa **** 4242", Default = true, Type = MelriFen.Api.Enum.CreditCardType.Visa });
            return user;
        });
        return user;
    }

    /// <summary>Reads or changes the backend's state, taking turns with its requests.</summary>
    public T InStore<T>(Func<Store, T> action)
    {
        _store.Gate.Wait();
        try { return action(_store); }
        finally { _store.Gate.Release(); }
    }

    public static void Ok(ApiResponse response) => Assert.True(response.Success, response.MessageKey + " " + response.Message);

    public static async Task<bool> Eventually(Func<bool> condition)
    {
        for (var i = 0; i < 200 && !condition(); i++)
        {
            await Task.Delay(50);
        }

        return condition();
    }

    public async Task DisposeAsync()
    {
        // The app goes to the background (timer stopped, hub left) before its backend stops.
        Mvx.IoCProvider.Resolve<IAppStateMachine>().TriggerState(AppTrigger.Sleep);
        await Eventually(() => Mvx.IoCProvider.Resolve<IAppStateMachine>().CurrentState == AppState.Background);
        await Mvx.IoCProvider.Resolve<IAuthorizeService>().LogoutAsync();
        // Connections still open after a few seconds are cut rather than waited for.
        using (var stopping = new CancellationTokenSource(TimeSpan.FromSeconds(3)))
        {
            await _backend.StopAsync(stopping.Token);
        }

        await _backend.DisposeAsync();
        foreach (var (name, value) in _saved)
        {
            Environment.SetEnvironmentVariable(name, value);
        }

        foreach (var key in new[] { "UserLocation", "SelectedCountry", "TranslationsDownloadedDateTime" })
        {
            Preferences.Remove(key);
        }

        SecureStorage.Remove(PasscodeService.PASSCODE);
        SecureStorage.Remove("allHiddenAssets");
        Directory.Delete(_home, true);
        AttachTabs(false);
    }

    /// <summary>
    /// Runs a job on one thread, as the phone's main thread runs the app's work: awaits resume on it, in turn, so
    /// handlers that the job's messages start (such as both reservation drawers') don't change the app's state at once.
    /// The thread keeps running after the job, as the phone's does, for the work still awaited on it.
    /// </summary>
    public static Task OnMainThread(Func<Task> job)
    {
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        var loop = new MelriFen.Device.MainLoop(e => done.TrySetException(e));
        loop.Enqueue(async () =>
        {
            try { await job(); done.TrySetResult(); }
            catch (Exception e) { done.TrySetException(e); }
        });
        return done.Task;
    }

    private static void AttachTabs(bool attached) =>
        MapViewModel.IsAndroidFragmentAttached = ReservationMapViewModel.IsAndroidFragmentAttached = ProfileViewModel.IsAndroidFragmentAttached = attached;

    /// <summary>The phone's location service: on and permitted.</summary>
    private sealed class LocationOn : IGeoLocationServiceAvailability
    {
        public Task<bool> IsLocationAvailable() => Task.FromResult(true);
        public bool IsServiceEnabled() => true;
        public Task<bool> ArePermissionsGranted() => Task.FromResult(true);
        public bool IsPreciseLocationEnabled() => true;
        public void RequestForActivation() { }
        public Task<bool> ShowNoGpsUserDialog() => Task.FromResult(true);
    }
}

[CollectionDefinition("Jobs")]
public class JobsCollection : ICollectionFixture<JobsHost>
{
}
