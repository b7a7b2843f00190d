/*
 * Nearby assets sit in an ObservableCollection, so bound views are notified as items are added or
 * removed.
 */
using System.Collections.ObjectModel;
using MelriFen.Core.ViewModels.ItemViewModels;

namespace MelriFen.Core.Services.Business
{
    public interface INearbyService
    {
        ObservableCollection<AssetItemViewModel> NearbyAssets { get; }

        void Initialize();
    }
}
