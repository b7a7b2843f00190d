/*
 * Renders a promotional pricing package as a card with a promotion title and text; its expanded
 * area shows while the bound item is selected. UpdateData rebinds the view to an item: it moves
 * the selection subscription, fills the texts and replaces the click handlers. Those handlers run
 * the passed selectPackage and openDetails commands with that item. The starting state is applied
 * in a posted callback, and later selection changes animate the expanded area and border over 150
 * ms.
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
    public class PricingPackagePromotionView : ConstraintLayout
    {
        private const int SelectAnimationDuration = 150;

        private TextView _title;
        private TextView _description;
        private TextView _itemPrice;
        private TextView _promotionDescription;
        private TextView _promotionTitle;
        private TextView _viewMore;
        private ConstraintLayout _mainWrapper;
        private View _expandedArea;
        private PricingPackageItemViewModel _boundItem;
        /// <summary>
        /// The current click lambdas are kept so they can be unsubscribed. A fresh lambda instance
        /// cannot remove an earlier one from the event, so without these fields every rebind would
        /// add another handler.
        /// </summary>
        private EventHandler _mainWrapperClick;
        private EventHandler _viewMoreClick;

        public PricingPackagePromotionView(Context context) : base(context)
        {
            Initialize(context);
        }

        public void UpdateData(
            PricingPackageItemViewModel item,
            IMvxCommand<PricingPackageItemViewModel> selectPackage,
            IMvxAsyncCommand<PricingPackageItemViewModel> openDetails,
            bool isRecreate = false)
        {
            // The handler on the previously bound item is removed before the new item is bound.
            if (_boundItem != null)
            {
                _boundItem.SelectionChanged -= OnSelectionChanged;
            }

            _boundItem = item;
            item.SelectionChanged += OnSelectionChanged;

            _title.Text = item.Title;
            _itemPrice.Text = item.ItemPrice;
            _promotionTitle.Text = item.PromotionTitle;
            _promotionDescription.Text = item.PromotionDescription;
            _description.Text = item.Description;
            _viewMore.Text = "PricingPackageViewModel.ViewMore".GetTranslated();

            // Unlike PricingPackageItemView, both states are applied in the posted callback, so an
            // unselected item also runs the collapse transition on bind.
            _description.Post(() =>
            {
                AdjustContent(item.IsSelected, isRecreate);
            });

            if (_mainWrapperClick != null)
            {
                _mainWrapper.Click -= _mainWrapperClick;
            }

            // The lambdas capture this call's item and commands, so a tap acts on the item bound
            // at that time. A null command is skipped.
            _mainWrapperClick = (_, __) => selectPackage?.Execute(item);
            _mainWrapper.Click += _mainWrapperClick;

            if (_viewMoreClick != null)
            {
                _viewMore.Click -= _viewMoreClick;
            }

            _viewMoreClick = (_, __) => openDetails?.Execute(item);
            _viewMore.Click += _viewMoreClick;
        }

        private void OnSelectionChanged(object sender, bool isSelected)
        {
            AdjustContent(isSelected);
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.view_melrifen_pricing_package_promotion, this);

            _title = view.FindViewById<TextView>(Resource.Id.title);
            _description = view.FindViewById<TextView>(Resource.Id.descriptionText);
            _itemPrice = view.FindViewById<TextView>(Resource.Id.itemPrice);
            _promotionTitle = view.FindViewById<TextView>(Resource.Id.promoTitle);
            _promotionDescription = view.FindViewById<TextView>(Resource.Id.promoDescription);
            _viewMore = view.FindViewById<TextView>(Resource.Id.viewMore);
            _mainWrapper = view.FindViewById<ConstraintLayout>(Resource.Id.mainWrapper);
            _expandedArea = view.FindViewById(Resource.Id.expandedArea);

            // The expanded area starts hidden until the posted AdjustContent runs.
            _expandedArea.Visibility = ViewStates.Gone;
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

        private void AnimateToSelected(bool isRecreate)
        {
            // isRecreate skips the transition, so the expanded state appears at once.
            if (!isRecreate)
            {
                var transitionSet = new AutoTransition();
                transitionSet.SetDuration(SelectAnimationDuration);

                // The transition must begin before the visibility and background change so that
                // these changes are animated.
                TransitionManager.BeginDelayedTransition(_mainWrapper, transitionSet);
            }

            _expandedArea.Visibility = ViewStates.Visible;
            _mainWrapper.Background = Context.GetDrawable(Resource.Drawable.pricing_item_border_select_glow);
        }

        private void AnimateToRegular()
        {
            var transitionSet = new AutoTransition();
            transitionSet.SetDuration(SelectAnimationDuration);

            TransitionManager.BeginDelayedTransition(_mainWrapper, transitionSet);

            _expandedArea.Visibility = ViewStates.Gone;
            // The collapsed border is the promotion-specific drawable, not the one the regular
            // item view uses.
            _mainWrapper.Background = Context.GetDrawable(Resource.Drawable.pricing_package_promotion_border);
        }
    }
}
