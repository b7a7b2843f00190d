/*
 * Delivers nearby assets as an ObservableCollection, and the constructor accepts only an
 * INearbyService sender.
 */
using System.Collections.ObjectModel;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.ItemViewModels;

namespace MelriFen.Core.Messages
{
    public class NearbyAssetsLoadedMessage: BaseMessage
    {
        public NearbyAssetsLoadedMessage(INearbyService sender, ObservableCollection<AssetItemViewModel> nearbyAssets) : base(sender)
        {
            // NearbyNearbyAssets holds the same collection instance that was passed in, so changes
            // the sender makes later are visible through it.
            NearbyNearbyAssets = nearbyAssets;
        }

        public ObservableCollection<AssetItemViewModel> NearbyNearbyAssets { get; }
    }
}
