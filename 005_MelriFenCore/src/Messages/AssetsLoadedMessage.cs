/*
 * Carries loaded assets in a dictionary keyed by int, and the constructor accepts only an
 * IAssetService sender.
 */
using System.Collections.Generic;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.ItemViewModels;

namespace MelriFen.Core.Messages
{
    public class AssetsLoadedMessage : BaseMessage
    {
        public AssetsLoadedMessage(IAssetService sender, Dictionary<int, AssetItemViewModel> assets) : base(sender)
        {
            // The dictionary reference is stored without copying, so receivers see later changes
            // the sender makes to it.
            Assets = assets;
        }

        public Dictionary<int, AssetItemViewModel> Assets { get; }
    }
}
