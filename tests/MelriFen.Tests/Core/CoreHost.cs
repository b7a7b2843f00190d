using System.Collections.Concurrent;
using Xunit;
using System.Reflection;
using MelriFen.Core;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Tests.Api;
using MvvmCross;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MelriFen.Tests.Core;

/// <summary>
/// Starts the core as the app does: the MvvmCross setup creates App and runs Initialize, with the
/// backend on 127.0.0.1 (MELRIFEN_BACKEND_URL). The host's own services (Android side) are
/// stand-ins that do nothing, except the network, which is up.
/// </summary>
public sealed class CoreHost : IDisposable
{
    private readonly ConcurrentDictionary<string, Func<LocalServer.Request, LocalServer.Reply>> _routes = new();

    public CoreHost()
    {
        Server = new LocalServer(request =>
        {
            var path = request.Path.Split('?')[0].TrimStart('/');
            return _routes.TryGetValue(path, out var reply) ? reply(request) : new LocalServer.Reply(404, "{}");
        });
        Environment.SetEnvironmentVariable("MELRIFEN_BACKEND_URL", Server.Url);
        Environment.SetEnvironmentVariable("MELRIFEN_HUB_URL", Server.Url + "hub");
        Setup(Presenter, new NetworkUp());
    }

    /// <summary>
    /// Registers the host's services as the Android Setup does (stand-ins that do nothing, unless one
    /// is given for its interface), then runs the MvvmCross setup, which creates App and runs Initialize.
    /// </summary>
    public static void Setup(IMvxViewPresenter presenter, params object[] hostServices)
    {
        var ioc = Mvx.IoCProvider;
        var register = typeof(IMvxIoCProvider).GetMethods().Single(m => m.Name == nameof(IMvxIoCProvider.RegisterSingleton)
            && m.GetParameters().Single().ParameterType.IsGenericParameter);
        foreach (var type in HostInterfaces)
        {
            register.MakeGenericMethod(type).Invoke(ioc, new[] { hostServices.FirstOrDefault(type.IsInstanceOfType) ?? HostStandIn.Create(type) });
        }

        new TestSetup(presenter).Initialize();
    }

    public LocalServer Server { get; }

    public RecordingPresenter Presenter { get; } = new();

    /// <summary>
    /// Answers requests to the path (without the leading slash and query) from now on.
    /// </summary>
    public void Route(string path, Func<LocalServer.Request, LocalServer.Reply> reply) => _routes[path] = reply;

    /// <summary>
    /// The interfaces of the core that the Android host registers (its Setup).
    /// </summary>
    private static IEnumerable<Type> HostInterfaces => new[]
    {
        "IDevice", "IMainMapController", "IReservationMapController", "IUserCountryProvider", "IEventTracker",
        "IBiometricsService", "IPopoverService", "ICustomerSupportProvider", "IGeoLocationServiceAvailability",
        "IPasscodeOverlayService", "ILegacySecureStorage", "IPlatformNetworkService", "IFacebookConsents",
        "IFirebaseAnalyticsConsents", "IValdalorProviderService", "IEvvaDorClient", "IMailAppOpener", "IAppVersionProvider",
        "ITripHistoryDetailsMapController", "IIntercomService",
    }.Select(name => typeof(App).Assembly.GetTypes().Single(t => t.IsInterface && t.Name == name));

    public void Dispose() => Server.Dispose();

    private sealed class TestSetup(IMvxViewPresenter presenter) : MvxSetup
    {
        protected override IMvxApplication CreateApp(IMvxIoCProvider iocProvider) => new App();

        protected override IMvxViewPresenter CreateViewPresenter() => presenter;
    }

    public sealed class NetworkUp : IPlatformNetworkService
    {
        public bool IsNetworkAvailable => true;

        public void Initialize()
        {
        }
    }
}

/// <summary>
/// Keeps the view models the app asks to show, in order.
/// </summary>
public sealed class RecordingPresenter : IMvxViewPresenter
{
    public ConcurrentQueue<IMvxViewModel> Shown { get; } = new();

    public Task<bool> Show(MvxViewModelRequest request)
    {
        if (request is MvxViewModelInstanceRequest instanceRequest)
        {
            Shown.Enqueue(instanceRequest.ViewModelInstance);
        }

        return Task.FromResult(true);
    }

    public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);
}

/// <summary>
/// A host service that does nothing: it keeps the properties set on it, and every other call returns
/// the type's default or a finished task.
/// </summary>
public class HostStandIn : DispatchProxy
{
    private readonly ConcurrentDictionary<string, object> _properties = new();

    public static object Create(Type type) =>
        typeof(DispatchProxy).GetMethod(nameof(DispatchProxy.Create), 2, Type.EmptyTypes)!
            .MakeGenericMethod(type, typeof(HostStandIn)).Invoke(null, null)!;

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        if (targetMethod.IsSpecialName && targetMethod.Name.StartsWith("set_"))
        {
            _properties[targetMethod.Name[4..]] = args[0];
            return null;
        }

        if (targetMethod.IsSpecialName && targetMethod.Name.StartsWith("get_") && _properties.TryGetValue(targetMethod.Name[4..], out var kept))
        {
            return kept;
        }

        var type = targetMethod.ReturnType;
        if (type == typeof(Task))
        {
            return Task.CompletedTask;
        }

        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var result = type.GenericTypeArguments[0];
            var value = result.IsValueType ? Activator.CreateInstance(result) : null;
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(result).Invoke(null, new[] { value });
        }

        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}

[CollectionDefinition("Core")]
public class CoreCollection : ICollectionFixture<CoreHost>
{
}
