/*
 * Renders one pricing package as a card that expands when its item is selected and collapses when
 * it is not. UpdateData rebinds the view to an item, so one view can be reused for other items. It
 * moves the selection subscription, fills the texts, picks between the single-price layout and the
 * additional-prices block, and sets the starting expanded state. Selection changes then call
 * AdjustContent, which runs a 150 ms transition on the wrapper. Taps go to the bound item's
 * ItemClick and ViewMoreClick delegates.
 */
using System;
using Android.Content;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using MvvmCross.Commands;

namespace MelriFen.Android.Views.Misc.Pricing
{
    public class PricingPackageItemView : ConstraintLayout
    {
        /// <summary>
        /// Transition length in milliseconds for expanding and collapsing.
        /// </summary>
        private const int SelectAnimationDuration = 150;

        private TextView _title;
        private TextView _description;
        private View _descriptionWrapper;
        private View _additionalPrices;
        private TextView _itemPrice;
        private TextView _viewMore;
        private TextView _minPriceLabel;
        private TextView _minPriceValueLabel;
        private TextView _startPriceLabel;
        private TextView _startPriceValueLabel;

        private ConstraintLayout _mainWrapper;
        /// <summary>
        /// The item currently bound. The click handlers read it at tap time, so they act on the
        /// latest bound item.
        /// </summary>
        private PricingPackageItemViewModel _item;

        public PricingPackageItemView(Context context) : base(context)
        {
            Initialize(context);
        }

        public void UpdateData(
            PricingPackageItemViewModel item,
            IMvxCommand<PricingPackageItemViewModel> selectPackage,
            IMvxAsyncCommand<PricingPackageItemViewModel> openDetails,
            bool isRecreate = false)
        {
            // The handler is moved from the previously bound item to this one, so only the
            // current item reacts to selection changes.
            if (_item != null)
                _item.SelectionChanged -= OnItemSelectionChanged;
            _item = item;
            item.SelectionChanged += OnItemSelectionChanged;

            _title.Text = item.Title;
            _description.Text = item.Description;
            _itemPrice.Text = item.ItemPrice;
            _minPriceValueLabel.Text = item.MinimalPriceText;
            _startPriceValueLabel.Text = item.TripStartPriceText;
            _minPriceLabel.Text = "PricingPackageViewModel.PackageMinimalPrice".GetTranslated();
            _startPriceLabel.Text = "PricingPackageViewModel.PackageStartTripPrice".GetTranslated();
            _viewMore.Text = "PricingPackageViewModel.ViewMore".GetTranslated();

            // The default tariff shows the minimum and start prices instead of a single price and
            // description.
            if (item.IsDefaultTariff)
            {
                _itemPrice.Visibility = ViewStates.Gone;
                _description.Visibility = ViewStates.Gone;
                _additionalPrices.Visibility = ViewStates.Visible;
            }
            else
            {
                _additionalPrices.Visibility = ViewStates.Gone;
                _itemPrice.Visibility = ViewStates.Visible;
                _description.Visibility = ViewStates.Visible;
            }

            // An unselected item collapses at once with no animation; a selected one is expanded
            // in the posted callback below.
            if (!item.IsSelected)
            {
                _descriptionWrapper.Visibility = ViewStates.Gone;
                _viewMore.Visibility = ViewStates.Gone;
                _mainWrapper.Background = Context.GetDrawable(Resource.Drawable.pricing_item_border);
            }

            // Post defers the expansion to the view's message queue, after this binding work
            // finishes. With isRecreate set, the expanded state appears without a transition.
            _descriptionWrapper.Post(() =>
            {
                if (item.IsSelected)
                {
                    AdjustContent(item.IsSelected, isRecreate);
                }
            });

            // Removing before adding keeps a single subscription when UpdateData runs again on the
            // same view, since the same method is used each time.
            _mainWrapper.Click -= OnMainWrapperClick;
            _mainWrapper.Click += OnMainWrapperClick;
            _viewMore.Click -= OnViewMoreClick;
            _viewMore.Click += OnViewMoreClick;
        }

        private void OnItemSelectionChanged(object sender, bool isSelected)
        {
            AdjustContent(isSelected);
        }

        private void OnMainWrapperClick(object sender, EventArgs e)
        {
            // A tap on the card raises the item's ItemClick with this view as sender. Nothing
            // happens if no item is bound.
            _item?.ItemClick?.Invoke(this, _item);
        }

        private void OnViewMoreClick(object sender, EventArgs e)
        {
            // View more reacts only while the item is selected, which matches when the link is
            // visible.
            if (_item != null && _item.IsSelected)
                _item.ViewMoreClick?.Invoke(this, _item);
        }

        private void AdjustContent(bool isSelected, bool isRecreate = false)
        {
            if (isSelected)
            {
                AnimateToSelected(isRecreate);
            }
            else
            {
                AnimateToRegular();
            }
        }

        private void Initialize(Context context)
        {
            // Inflating with this view as root attaches the layout's children directly to it.
            var view = Inflate(context, Resource.Layout.view_melrifen_pricing_package_item, this);

            _title = view.FindViewById<TextView>(Resource.Id.title);
            _description = view.FindViewById<TextView>(Resource.Id.descriptionText);
            _itemPrice = view.FindViewById<TextView>(Resource.Id.itemPrice);
            _viewMore = view.FindViewById<TextView>(Resource.Id.viewMore);
            _mainWrapper = view.FindViewById<ConstraintLayout>(Resource.Id.mainWrapper);

            _descriptionWrapper = view.FindViewById(Resource.Id.descriptionWrapper);
            _additionalPrices = view.FindViewById(Resource.Id.additionalPrices);

            _minPriceLabel = view.FindViewById<TextView>(Resource.Id.minPriceLabel);
            _minPriceValueLabel = view.FindViewById<TextView>(Resource.Id.minPriceValueLabel);
            _startPriceLabel = view.FindViewById<TextView>(Resource.Id.startPriceLabel);
            _startPriceValueLabel = view.FindViewById<TextView>(Resource.Id.startPriceValueLabel);

            // The card starts collapsed until UpdateData decides otherwise.
            _descriptionWrapper.Visibility = ViewStates.Gone;
            _viewMore.Visibility = ViewStates.Gone;
        }

        private void AnimateToSelected(bool isRecreate = false)
        {
            if (!isRecreate)
            {
                var transitionSet = new AutoTransition();
                transitionSet.SetDuration(SelectAnimationDuration);

                // BeginDelayedTransition records the current layout and animates the changes made
                // right after it, so the visibility and background updates must follow it.
                TransitionManager.BeginDelayedTransition(_mainWrapper, transitionSet);
            }

            _descriptionWrapper.Visibility = ViewStates.Visible;
            _viewMore.Visibility = ViewStates.Visible;
            _mainWrapper.Background = Context.GetDrawable(Resource.Drawable.pricing_item_border_select_glow);
        }

        private void AnimateToRegular()
        {
            // Collapsing is always animated, since it has no recreate case.
            var transitionSet = new AutoTransition();
            transitionSet.SetDuration(SelectAnimationDuration);

            TransitionManager.BeginDelayedTransition(_mainWrapper, transitionSet);

            _descriptionWrapper.Visibility = ViewStates.Gone;
            _viewMore.Visibility = ViewStates.Gone;
            _mainWrapper.Background = Context.GetDrawable(Resource.Drawable.pricing_item_border);
        }
    }
}
