/*
 * Base view model contract that exposes navigation, shared services and a back command. It also
 * carries presentation settings: close behaviour, iOS presenter type, root and modal-closing
 * flags, and a class name. It also exposes NameForNavResult and a messenger MvxSubscriptionToken.
 */
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Network;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels
{
    public interface IBaseViewModel
    {
        IMvxNavigationService Navigation { get; }

        ICommonService CommonService { get; }

        IMvxCommand BackCommand { get; }

        INetworkService NetworkService { get; }

        CloseBehaviourEnum CloseBehaviour { get; }

        IOSPresenterType IOSPresenterType { get; }

        bool IsRoot { get; }

        bool iOSCloseModalViewController { get; }

        bool CloseAllPopoverModalStacks { get; }

        string ClassName { get; }

        string NameForNavResult { get; }
        MvxSubscriptionToken NavigationResultMessageToken { get; }
    }
}
