/*
 * A fragment inflates the sticky drawer layout and watches global layout passes. When the view's
 * height changes, it stores the new height and raises HeightChanged. The listener lives only
 * between OnCreateView and OnDestroyView.
 */
using System;
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace MelriFen.Android.Views.Drawers
{
    public class AssetDrawerStickyView : MvxFragment, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private View _view;
        public event EventHandler HeightChanged;
        public int CalculatedHeight { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            _view = this.BindingInflate(Resource.Layout.DrawerStickyView, null);
            _view.ViewTreeObserver.AddOnGlobalLayoutListener(this);
            return _view;
        }

        public override void OnDestroyView()
        {
            // Removing the listener stops layout callbacks from reaching a fragment whose view is
            // gone.
            _view?.ViewTreeObserver?.RemoveOnGlobalLayoutListener(this);
            _view = null;
            base.OnDestroyView();
        }

        public void OnGlobalLayout()
        {
            // A height of zero is skipped as not yet measured, and so is an unchanged height. For
            // example, heights 0, 120, 120 fire the event once.
            if (_view?.Height > 0 && _view.Height != CalculatedHeight)
            {
                CalculatedHeight = _view.Height;
                HeightChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
