/*
 * Forwards each bottom-sheet slide offset to its Slide event, and clears the map's selected asset
 * when the sheet reaches certain states.
 */
using System;
using Android.Util;
using Android.Views;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Map;
using Google.Android.Material.BottomSheet;

namespace MelriFen.Android.Views.Map;

public partial class AssetDrawerView
{ 
    private sealed class AssetDrawerCallback : BottomSheetBehavior.BottomSheetCallback
    {
        private readonly AssetDrawerView _view;

        public AssetDrawerCallback(AssetDrawerView view)
        {
            _view = view;
        }

        public event EventHandler<float> Slide;

        public override void OnSlide(View bottomSheet, float newState)
        {
            Slide?.Invoke(this, newState);
        }

        public override void OnStateChanged(View bottomSheet, int newState)
        {
            // A hide that AssetDrawerView requests itself sets _shouldBeHidden first. So only a
            // hide the view did not request, or reaching half-expanded, clears the selection.
            if (newState == BottomSheetBehavior.StateHidden && !_view._shouldBeHidden ||
                newState == BottomSheetBehavior.StateHalfExpanded)
            {
                MapViewModel.Instance.SelectedAssetItem = null;
            }
        }
    }
}
