/*
 * Shows a back-stacked fragment that lists loyalty gifts as coupon cards. OnCreateView inflates
 * the layout, sets up a navigation bar with a translated large title and turns off nested
 * scrolling on the scroll view. SetBindings then takes the linear container from the fragment's
 * root View and fills it from the view model's GiftItems through PopulateGifts. The list is read
 * once per SetBindings call, so it shows GiftItems as they were at that moment.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.Core.Widget;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Items;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using View = Android.Views.View;

namespace MelriFen.Android.Views.Profile.Loyalty
{
    /// <summary>
    /// Places the fragment in the activity's root content container and adds it to the back stack,
    /// so Back pops it with the close animations.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.mvx_fragment_open_enter,
        ExitAnimation = Resource.Animation.mvx_fragment_open_exit,
        PopEnterAnimation = Resource.Animation.mvx_fragment_close_enter,
        PopExitAnimation = Resource.Animation.mvx_fragment_close_exit)]
    public class LoyaltyGiftListView : BaseFragment<LoyaltyGiftItemListViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_loyalty_gift_list, null);

            SetupNavigationBar(
                view,
                Resource.Id.loyalty_gift_list_appBar,
                Resource.Id.loyalty_gift_list_toolbar,
                "LoyaltyGiftItemListViewModel.AppBarTitle".GetTranslated(),
                Resource.Id.loyalty_gift_list_title,
                false,
                NavigationBarTitleAppearance.Large);
            // Disables nested scrolling on the scroll view, so it stops dispatching nested scroll
            // events to its parents.
            ViewCompat.SetNestedScrollingEnabled(view.FindViewById<NestedScrollView>(Resource.Id.loyalty_gift_list_scrollView), false);

            return view;
        }

        protected override void SetBindings()
        {
            // Reads the fragment's View property, which is set only after OnCreateView has
            // returned, so this must not run before the view exists.
            PopulateGifts(View.FindViewById<LinearLayout>(Resource.Id.loyalty_gift_list_linear_layout), ViewModel.GiftItems);
        }

        private void PopulateGifts(LinearLayout container, List<LoyaltyGiftItemViewModel> items)
        {
            // Clearing first means a repeated call rebuilds the list instead of adding duplicates.
            // Each item adds two children, a card and a full-width 8dp spacer, so three gifts give
            // six children, with a spacer after the last card as well.
            container.RemoveAllViews();
            foreach (var item in items)
            {
                var couponView = new CouponItemView(Context, item);
                container.AddView(couponView);

                var divider = new View(container.Context);
                var lp = new LinearLayout.LayoutParams(
                    LinearLayout.LayoutParams.MatchParent,
                    DensityHelper.DpToPx(8, divider.Context));
                divider.LayoutParameters = lp;
                container.AddView(divider);
            }
        }
    }
}
