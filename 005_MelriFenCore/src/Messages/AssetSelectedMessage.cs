/*
 * Announces a selected AssetItemViewModel, which subscribers read from the typed Parameter
 * property.
 */
using MelriFen.Core.ViewModels.ItemViewModels;

namespace MelriFen.Core.Messages
{
    public class AssetSelectedMessage : BaseMessage<AssetItemViewModel>
    {
        public AssetSelectedMessage(object sender, AssetItemViewModel asset) : base(sender, asset)
        {
        }
    }
}
