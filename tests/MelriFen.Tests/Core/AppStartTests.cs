/*
 * Checks the app's start-up wiring through the MvvmCross IoC container prepared by the shared
 * CoreHost fixture: the expected service implementations are registered, and starting the app
 * shows MainViewModel on the host's recording presenter.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Business;
using Xunit;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.StateMachine;
using MelriFen.Core.ViewModels;
using MvvmCross;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

namespace MelriFen.Tests.Core;

/// <summary>
/// Tests in the "Core" collection share one CoreHost instance and run one after another.
/// </summary>
[Collection("Core")]
public class AppStartTests(CoreHost host)
{
    [Fact]
    public async Task App_registers_the_services_and_starts_on_the_main_screen()
    {
        var ioc = Mvx.IoCProvider;
        Assert.IsType<AuthorizeService>(ioc.Resolve<IAuthorizeService>());
        Assert.IsType<ReservationService>(ioc.Resolve<IReservationService>());
        Assert.NotNull(ioc.Resolve<ICommonService>().Messenger);
        Assert.IsType<AppStateMachine>(ioc.Resolve<IAppStateMachine>());
        // Texts not downloaded yet come from the built-in resource.
        Assert.Equal("OK", "NotificationsOk".GetTranslated());

        await ioc.Resolve<IMvxAppStart>().StartAsync();

        Assert.Contains(host.Presenter.Shown, vm => vm is MainViewModel);
        // The main view model that was shown must be the very object held in the static
        // MainViewModel.Instance.
        Assert.Same(MainViewModel.Instance, host.Presenter.Shown.First(vm => vm is MainViewModel));
    }
}
