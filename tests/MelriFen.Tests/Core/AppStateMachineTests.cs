/*
 * Drives the app state machine resolved from the container after a start-up that failed at the
 * settings request, checking the error screen it shows and that Sleep and Resume move the machine
 * between Background and Foreground.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.StateMachine;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross;
using Xunit;

namespace MelriFen.Tests.Core;

[Collection("Core")]
public class AppStateMachineTests(CoreHost host)
{
    /// <summary>
    /// Polls the condition every 50 ms, at most 100 times (about five seconds), and returns its
    /// last value so the caller can assert on it.
    /// </summary>
    private static async Task<bool> Eventually(Func<bool> condition)
    {
        for (var i = 0; i < 100 && !condition(); i++)
        {
            await Task.Delay(50);
        }

        return condition();
    }

    [Fact]
    public async Task Start_without_settings_shows_the_error_and_sleep_and_resume_alternate()
    {
        var machine = Mvx.IoCProvider.Resolve<IAppStateMachine>();
        var changes = new List<AppState>();
        // Subscribed after start-up has already run, so only changes from here on are recorded.
        machine.StateChanged += (_, state) => changes.Add(state);

        // The backend answers 404 to the settings request, so start-up stops on the error screen.
        Assert.True(await Eventually(() => host.Presenter.Shown.OfType<InformationViewModel>().Any()));
        var information = host.Presenter.Shown.OfType<InformationViewModel>().First();
        Assert.Equal("AppStateMachine.ErrorTitle".GetTranslated(), information.Header);
        Assert.Equal("AppStateMachine.ErrorDescriptionWhenNoErrorMessage".GetTranslated(), information.Description);
        Assert.Equal(AppState.Foreground, machine.CurrentState);

        machine.TriggerState(AppTrigger.Sleep);
        Assert.True(await Eventually(() => machine.CurrentState == AppState.Background));
        // A second Sleep while already in Background leaves the state unchanged; the short delay
        // gives any change time to happen before the check.
        machine.TriggerState(AppTrigger.Sleep);
        await Task.Delay(100);
        Assert.Equal(AppState.Background, machine.CurrentState);

        machine.TriggerState(AppTrigger.Resume);
        Assert.True(await Eventually(() => machine.CurrentState == AppState.Foreground));
        // Likewise a repeated Resume keeps the machine in Foreground.
        machine.TriggerState(AppTrigger.Resume);
        await Task.Delay(100);
        Assert.Equal(AppState.Foreground, machine.CurrentState);

        // Start-up never finished, so sleeping and resuming told nobody.
        Assert.Empty(changes);
    }
}
