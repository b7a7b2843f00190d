/*
 * Defines three message types on BaseMessage: one signals that the app version compatibility check
 * has run, one hands over loaded assets keyed by integer, and one forwards which view type was
 * opened by a driver's license push.
 */
using System.Collections.Generic;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Messages
{
    public class AppVersionCompatibilityCheckedMessage : BaseMessage
    {
        public AppVersionCompatibilityCheckedMessage(object sender) : base(sender, null)
        {
        }
    }

    public class AssetServiceAssetsLoadedMessage : BaseMessage
    {
        private readonly Dictionary<int, AssetItemViewModel> _assets;

        /// <summary>
        /// The dictionary reference is stored as given, so later changes made by the sender show
        /// through Assets.
        /// </summary>
        public AssetServiceAssetsLoadedMessage(IAssetService sender, Dictionary<int, AssetItemViewModel> assets)
            : base(sender, null)
        {
            _assets = assets;
        }

        public Dictionary<int, AssetItemViewModel> Assets => _assets;
    }

    public class DriversLicensePushHandlerMessage : BaseMessage
    {
        public DriversLicensePushHandlerMessage(object sender, ViewTypeOpened viewTypeOpened) : base(sender, viewTypeOpened)
        {
        }
    }
}
