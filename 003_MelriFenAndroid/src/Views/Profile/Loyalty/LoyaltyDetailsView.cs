/*
 * Shows the loyalty details screen as a fragment pushed onto the back stack. It binds labels, the
 * gift switch and cards to the view model, and builds the tier and gift lists by hand. SetBindings
 * looks up the views and creates the bindings, fills both lists once and applies the scroll state
 * for offset zero. It then subscribes to PropertyChanged so the HTML labels, lists, tint and
 * progress bar follow later view model changes, and calls set.Apply last. The scroll handler and
 * both populate methods need View, _closeBtn and _fakeNavBar to be set first.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;
using System.Linq;
using TextViewExtensions = MelriFen.Android.Utils.TextViewExtensions;

namespace MelriFen.Android.Views.Profile.Loyalty
{
	[MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.anim_in_from_right, ExitAnimation = Resource.Animation.anim_out_from_left, PopEnterAnimation = Resource.Animation.anim_in_from_left, PopExitAnimation = Resource.Animation.anim_out_from_right)]
	public class LoyaltyDetailsView : BaseFragment<LoyaltyDetailsViewModel>
	{

		/// <summary>
		/// Kept as fields, unlike the other views, because MainScrollViewScrolled uses both after
		/// SetBindings has returned.
		/// </summary>
		private ImageView _closeBtn;
		private LinearLayout _fakeNavBar;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			// Inflated through the MvvmCross binding inflater with no parent, so the returned root
			// is not attached to the container here.
			return this.BindingInflate(Resource.Layout.loyalty_details_view_layout, null);
		}

		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<LoyaltyDetailsView, LoyaltyDetailsViewModel>();

			#region Toolbar

			_closeBtn = View.FindViewById<ImageView>(Resource.Id.close_btn);
			set.Bind(_closeBtn).For(t => t.BindClick()).To(vm => vm.BackCommand);

			#endregion

			#region Statuses view

			var mainScrollView = View.FindViewById<ScrollView>(Resource.Id.main_scroll_view);
			// Each scroll event recomputes the nav bar opacity and the close button color from the
			// vertical offset.
			mainScrollView.ScrollChange += MainScrollViewScrolled;

			var giftSeeAllLabel = View.FindViewById<TextView>(Resource.Id.gift_see_all_label);
			set.Bind(giftSeeAllLabel).For(t => t.BindClick()).To(vm => vm.GoToLoyaltyGiftsCommand);
			set.Bind(giftSeeAllLabel).For(t => t.Text).ToFlyLocalizationId("SeeAll");

			var statusesViewTitle = View.FindViewById<TextView>(Resource.Id.status_view_title);
			set.Bind(statusesViewTitle).For(t => t.Text).ToFlyLocalizationId("Title");

			var currentTier = View.FindViewById<TextView>(Resource.Id.current_tier);
			// The labels hold HTML, so they are set in code like the tiers below, not by a text
			// binding that would write the markup over them.
			currentTier.SetHtml(ViewModel.CurrentLoyaltyLevelLabel);
			// The real value views are tied to IsLoading through BoolToInvisibleValueConverter,
			// while the matching placeholder frames further down use
			// BooleanToVisibiltyValueConverter on the same flag.
			set.Bind(currentTier).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion(new BoolToInvisibleValueConverter());

			var tierProgressInfo = View.FindViewById<TextView>(Resource.Id.tier_progress_info);
			tierProgressInfo.SetHtml(ViewModel.ReachNextLoyaltyLevelLabel);
			set.Bind(tierProgressInfo).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion(new BoolToInvisibleValueConverter());

			var tierA = View.FindViewById<TextView>(Resource.Id.tier_a);
			tierA.SetHtml(ViewModel.ReachedLoyaltyLevelFullTitleLabel);
			set.Bind(tierA).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion(new BoolToInvisibleValueConverter());

			var tierB = View.FindViewById<TextView>(Resource.Id.tier_b);
			tierB.SetHtml(ViewModel.NextLoyaltyLevelFullTitleLabel);
			set.Bind(tierB).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion(new BoolToInvisibleValueConverter());

			var tierBImg = View.FindViewById<FrameLayout>(Resource.Id.tier_b_img);

			var accumulatedSum = View.FindViewById<TextView>(Resource.Id.accumulated_sum);
			set.Bind(accumulatedSum).For(i => i.Text).To(vm => vm.AccumulatedLoyaltyAmount);
			set.Bind(accumulatedSum).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion(new BoolToInvisibleValueConverter());

			var tierProgress = View.FindViewById<ImageView>(Resource.Id.tier_progress);

			var loyaltyProgressWrapper = View.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(
											Resource.Id.loyalty_progress_wrapper);

			var expireSoonLabel = View.FindViewById<TextView>(Resource.Id.expire_soon_label);
			set.Bind(expireSoonLabel).For(t => t.Text).ToFlyLocalizationId("ExpireSoon");

			var balance_value = View.FindViewById<TextView>(Resource.Id.balance_value);
			set.Bind(balance_value).For(t => t.Text).To(vm => vm.CashbackBalance);

			var balance_label = View.FindViewById<TextView>(Resource.Id.balance_label);
			set.Bind(balance_label).For(t => t.Text).ToFlyLocalizationId("CashbckBalance");

			var cashbackInfoGifts = View.FindViewById<TextView>(Resource.Id.cashback_info_gifts);
			set.Bind(cashbackInfoGifts).For(t => t.Text).ToFlyLocalizationId("CashbackSwitchInfo");

			var cashbackTiersLabel = View.FindViewById<TextView>(Resource.Id.cashback_tiers_label);
			set.Bind(cashbackTiersLabel).For(t => t.Text).ToFlyLocalizationId("CashbackTiers");

			var cashbackTiersInfo = View.FindViewById<TextView>(Resource.Id.cashback_tiers_info);
			set.Bind(cashbackTiersInfo).For(t => t.Text).ToFlyLocalizationId("CashbackTiersInfo");

			var loyaltyModeSwitch = View.FindViewById<SwitchCompat>(Resource.Id.loyalty_mode_switch);
			// Bound one way, so toggling the switch never writes UseLoyaltyGifts directly;
			// LoyaltyModeSwitchCheckedChange decides whether to run the update command.
			set.Bind(loyaltyModeSwitch).For(t => t.Checked).To(vm => vm.UseLoyaltyGifts).OneWay();
			// The switch's Enabled state follows the update command's IsCommandRunning through
			// NotValueConverter.
			set.Bind(loyaltyModeSwitch).For(t => t.Enabled).To(vm => vm.UpdateLoyaltyGiftUsageCommand.IsCommandRunning).WithConversion(new NotValueConverter());
			loyaltyModeSwitch.CheckedChange += LoyaltyModeSwitchCheckedChange;

			var giftsCard = View.FindViewById<CardView>(Resource.Id.gifts_card);
			set.Bind(giftsCard).For(t => t.Visibility).To(vm => vm.IsGiftsVisible).WithConversion(new BooleanToVisibiltyValueConverter());

			#endregion

			// Placeholder frames for the tier and progress area, each given the same IsLoading
			// visibility binding in the loop below.
			List<int> tierBViewIds = new List<int>
			{
				Resource.Id.tier_a_placeholder,
				Resource.Id.tier_a_img_placeholder,
				Resource.Id.tier_b_placeholder,
				Resource.Id.tier_b_img_placeholder,
				Resource.Id.current_tier_placeholder,
				Resource.Id.tier_progress_info_placeholder,
				Resource.Id.accumulated_sum_placeholder
			};

			foreach (var tierBViewId in tierBViewIds)
			{
				var tierBView = View.FindViewById<FrameLayout>(tierBViewId);
				set.Bind(tierBView)
					.For(t => t.Visibility)
					.To(vm => vm.IsLoading)
					.WithConversion(new BooleanToVisibiltyValueConverter());
			}

			var pointsFaq = View.FindViewById<ImageView>(Resource.Id.points_faq);
			set.Bind(pointsFaq)
				.For(t => t.Visibility)
				.To(vm => vm.IsLoading)
				.WithConversion(new BooleanToVisibiltyValueConverter());

			_fakeNavBar = View.FindViewById<LinearLayout>(Resource.Id.fake_nav_bar);

			PopulateCashbackTiers();
			PopulateGifts();
			// A synthetic event with ScrollY 0 puts the nav bar and close button into their
			// top-of-page state before the user scrolls.
			MainScrollViewScrolled(this, new View.ScrollChangeEventArgs(mainScrollView, 0, 0, 0, 0));
			// The handler closes over the local views found above, so later updates reuse them
			// without searching the layout again.
			base.ViewModel.PropertyChanged += (s, e) =>
			{
				if (e.PropertyName == nameof(LoyaltyDetailsViewModel.Tiers))
				{
					PopulateCashbackTiers();
				}
				else if (e.PropertyName == nameof(LoyaltyDetailsViewModel.ExpireSoonGifts))
				{
					PopulateGifts();
				}
				else if (e.PropertyName == nameof(LoyaltyDetailsViewModel.CurrentLoyaltyLevelLabel))
				{
					currentTier.SetHtml(base.ViewModel.CurrentLoyaltyLevelLabel);
				}
				else if (e.PropertyName == nameof(LoyaltyDetailsViewModel.ReachNextLoyaltyLevelLabel))
				{
					tierProgressInfo.SetHtml(base.ViewModel.ReachNextLoyaltyLevelLabel);
				}
				else if (e.PropertyName == nameof(LoyaltyDetailsViewModel.NextLoyaltyLevelFullTitleLabel))
				{
					tierB.SetHtml(base.ViewModel.NextLoyaltyLevelFullTitleLabel);
				}
				else if (e.PropertyName == nameof(LoyaltyDetailsViewModel.ReachedLoyaltyLevelFullTitleLabel))
				{
					tierA.SetHtml(base.ViewModel.ReachedLoyaltyLevelFullTitleLabel);
				}
				else if (e.PropertyName == nameof(LoyaltyDetailsViewModel.IsLoading) && !base.ViewModel.IsLoading)
				{
					tierBImg.BackgroundTintList = ColorStateList.ValueOf(GetTierBBackgroundTintColor());
					currentTier.SetHtml(base.ViewModel.CurrentLoyaltyLevelLabel);
					tierProgressInfo.SetHtml(base.ViewModel.ReachNextLoyaltyLevelLabel);
					tierB.SetHtml(base.ViewModel.NextLoyaltyLevelFullTitleLabel);
					tierA.SetHtml(base.ViewModel.ReachedLoyaltyLevelFullTitleLabel);
					giftSeeAllLabel.Visibility = GetSeeAllGiftsLabelVisibility();
				}
				else if (e.PropertyName == nameof(LoyaltyDetailsViewModel.NextLoyaltyLevelProgress)
					|| string.IsNullOrEmpty(e.PropertyName))
				{
					var loyaltyProgress = base.ViewModel.NextLoyaltyLevelProgress;
					var rightMargin = 0;
					// Copies the current layout params so size and margins are kept, then clears
					// both horizontal anchors before new ones are chosen.
					var constraintLayoutParams = new AndroidX.ConstraintLayout.Widget.ConstraintLayout.LayoutParams(accumulatedSum.LayoutParameters);
					constraintLayoutParams.LeftToRight = AndroidX.ConstraintLayout.Widget.ConstraintLayout.LayoutParams.Unset;
					constraintLayoutParams.RightToRight = AndroidX.ConstraintLayout.Widget.ConstraintLayout.LayoutParams.Unset;

					// At 0.5 both anchors are set, so the sum is centered on the bar's right end.
					// At 0.95 only RightToRight remains and the sum ends with the bar. At 0.05
					// only LeftToRight remains and the sum starts where the bar ends.
					if (loyaltyProgress <= 0.92f)
					{
						constraintLayoutParams.LeftToRight = tierProgress.Id;
					}

					if (loyaltyProgress >= 0.08f)
					{
						constraintLayoutParams.RightToRight = tierProgress.Id;
						rightMargin = -6;
					}
					// With a 400 px wrapper and progress 0.5 the width is 200 - 6 = 194 px. At
					// 0.05 it is 20 + 0 = 20 px, because the -6 pixel offset applies only from
					// 0.08 upward.
					tierProgress.LayoutParameters.Width = (int)(loyaltyProgressWrapper.Width * loyaltyProgress) + rightMargin;
					tierProgress.RequestLayout();

					accumulatedSum.LayoutParameters = constraintLayoutParams;
					accumulatedSum.RequestLayout();
				}
			};

			// Applied after every binding in the set has been declared.
			set.Apply();
		}

		private Color GetTierBBackgroundTintColor()
		{
			// Selects one of two fixed colors for the next-tier badge tint, depending on
			// IsFinalLevelReached.
			return Color.ParseColor(ViewModel.IsFinalLevelReached ? "#FFC013" : "#FFFFFF");
		}

		private ViewStates GetSeeAllGiftsLabelVisibility()
		{
			// The label shows only when both flags are true; otherwise Gone removes it from the
			// layout instead of leaving empty space.
			return ViewModel.IsSeeAllGiftsVisible && ViewModel.IsGiftsVisible
				? ViewStates.Visible
				: ViewStates.Gone;
		}

		private void LoyaltyModeSwitchCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			// CheckedChange also fires when the one-way binding sets Checked from UseLoyaltyGifts.
			// In that case the values match, so only a user toggle that differs from the view
			// model runs the command.
			if (ViewModel.UseLoyaltyGifts != e.IsChecked)
			{
				ViewModel.UpdateLoyaltyGiftUsageCommand?.Execute();
			}
		}

		private void MainScrollViewScrolled(object sender, View.ScrollChangeEventArgs e)
		{
			// There is no fade: any offset above zero makes the nav bar fully opaque, and offset
			// zero hides it.
			_fakeNavBar.Alpha = e.ScrollY > 0 ? 1.0f : 0.0f;
			_closeBtn.SetColorFilter(e.ScrollY > 0
				? Color.ParseColor(Resources.GetString(Resource.Color.cb_rich_black))
				: Color.White
			);
		}

		private void PopulateCashbackTiers()
		{
			var tierList = View.FindViewById<LinearLayout>(Resource.Id.tiers_list);
			// Cleared first, so repeated calls on Tiers changes replace the rows rather than
			// append to them.
			tierList.RemoveAllViews();

			foreach (var tier in ViewModel.Tiers)
			{
				// Active tiers use LoyaltyTierActiveItemView and all others use
				// LoyaltyTierDefaultItemView, each filled through UpdateData.
				if (tier.IsActive)
				{
					var loyaltyTierCell = new LoyaltyTierActiveItemView(this.Context);
					loyaltyTierCell.UpdateData(tier);
					tierList.AddView(loyaltyTierCell);
				}
				else
				{
					var loyaltyTierCell = new LoyaltyTierDefaultItemView(this.Context);
					loyaltyTierCell.UpdateData(tier);
					tierList.AddView(loyaltyTierCell);
				}
			}
		}

		private void PopulateGifts()
		{
			var giftList = View.FindViewById<LinearLayout>(Resource.Id.gift_list);
			giftList.RemoveAllViews();

			// Found before the loop so dividers go between coupons but not after the last one. An
			// item that Equals the last gift also gets no divider. With an empty list this is null
			// and the loop adds nothing.
			var lastGift = ViewModel.ExpireSoonGifts.LastOrDefault();

			foreach (var gift in ViewModel.ExpireSoonGifts)
			{
				var coupon = new Android.Views.Items.CouponItemView(this.Context, gift);
				giftList.AddView(coupon);

				if (!gift.Equals(lastGift))
				{
					var divider = new View(giftList.Context);
					// Each divider is a plain view as wide as the list and 8 dp tall, converted to
					// pixels for this context.
					var params1 = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DensityHelper.DpToPx(8, divider.Context));
					divider.LayoutParameters = params1;
					giftList.AddView(divider);
				}
			}
		}
	}
}
