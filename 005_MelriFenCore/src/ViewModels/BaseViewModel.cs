/*
 * Provides the common base for the app's view models. The constructor resolves navigation, common,
 * network and tracking services from the MvvmCross IoC container, so they must be registered
 * before any view model is built. It also makes localized texts refresh when a language-change
 * message arrives. Navigation-result messages are filtered by the receiver's class name, and their
 * subscription token is disposed on a match or when the view is destroyed.
 */
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.Utils;
using Microsoft.Maui.Devices;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;

using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels
{
    public abstract class BaseViewModel<T> : MvxViewModel<T>, IMvxLocalizedTextSourceOwner, IBaseViewModel
    {
        private CloseBehaviourEnum _closeBehaviour;
        private IOSPresenterType _iOSPresenterType;

        protected BaseViewModel()
        {
            Navigation = Mvx.IoCProvider.Resolve<IMvxNavigationService>();
            CommonService = Mvx.IoCProvider.Resolve<ICommonService>();
            NetworkService = Mvx.IoCProvider.Resolve<INetworkService>();
            EventTracker = Mvx.IoCProvider.Resolve<IEventTracker>();
            // Closing this view model is the default Back action; subclasses change it by
            // overriding BackCommandBehaviour.
            BackCommand = new MvxAsyncCommand(BackCommandBehaviour);

            // A weak subscription, so the messenger does not keep this view model alive.
            CommonService.Messenger.Subscribe<LanguageChangedMessage>(OnLanguageChanged, MvxReference.Weak);
        }

        public IMvxNavigationService Navigation { get; }
        public ICommonService CommonService { get; }
        public IMvxCommand BackCommand { get; }
        public INetworkService NetworkService { get; }
        public IEventTracker EventTracker { get; }
        /// <summary>
        /// Each read builds a new binder keyed by the concrete type name. Raising PropertyChanged
        /// for it therefore makes bindings fetch texts again in the new language.
        /// </summary>
        public IMvxLanguageBinder LocalizedTextSource => new CustomLanguageBinder("", GetType().Name);

        public bool IsIos => DeviceInfo.Platform == DevicePlatform.iOS;
        public bool IsAndroid => DeviceInfo.Platform == DevicePlatform.Android;

        public virtual bool IsRoot { get; }

        public virtual bool iOSCloseModalViewController => true;

        public virtual bool CloseAllPopoverModalStacks { get; protected set; }

        public string NameForNavResult { get; protected set; }

        public string ClassName => GetType().Name;

        public MvxSubscriptionToken NavigationResultMessageToken { get; protected set; }

        public virtual CloseBehaviourEnum CloseBehaviour
        {
            get => _closeBehaviour;
            set => _closeBehaviour = value;
        }
        public virtual IOSPresenterType IOSPresenterType
        {
            get => _iOSPresenterType;
            set => _iOSPresenterType = value;
        }

        protected virtual Task BackCommandBehaviour()
        {
            return Navigation.Close(this);
        }

        private void OnLanguageChanged(LanguageChangedMessage obj)
        {
            RaisePropertyChanged(nameof(LocalizedTextSource));
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // The null check covers view models that never set a token.
            NavigationResultMessageToken?.Dispose();

            base.ViewDestroy(viewFinishing);
        }

        protected virtual bool OnNavigationResultMessage(string NameFor)
        {
            // Messages meant for another class return false and keep the subscription alive. For
            // example, a name of "MainViewModel" is ignored by every other subclass.
            if (NameFor != ClassName)
            {
                return false;
            }

            // On a match the token must already be set; disposing it means only the first matching
            // message is handled.
            NavigationResultMessageToken.Dispose();
            return true;
        }
    }

    public class BaseViewModel : BaseViewModel<object>
    {
        /// <summary>
        /// Takes an object parameter and ignores it, for view models that need no navigation input.
        /// </summary>
        public override void Prepare(object parameter)
        {
        }
    }
}
