/*
 * Builds the loyalty summary panel: a current-level title, a progress bar between the reached and
 * next tiers, the accumulated amount and a details button. It can be hosted as a fragment or,
 * through Initialize, inflated directly and reused as a plain view. SetBindings(view) adds
 * MvvmCross bindings for the loading-state visibility, the amount text and the details command. It
 * also subscribes to PropertyChanged for what the bindings don't cover: bar width and amount
 * position, the HTML tier labels, the title and the next-tier circle tint. Loader placeholders and
 * content views are all driven by the same loading flag.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Button = AndroidX.AppCompat.Widget.AppCompatButton;

namespace MelriFen.Android.Views.Profile.Loyalty
{
    public class LoyaltySummaryView : BaseFragment<LoyaltySummaryViewModel>
    {
        /// <summary>
        /// Cached root view returned by Initialize. It is assigned only there, not when the
        /// fragment machinery calls OnCreateView.
        /// </summary>
        private View _view;

        public LoyaltySummaryView(LoyaltySummaryViewModel vm)
        {
            // Setting DataContext here makes ViewModel available before OnCreateView, which
            // SetBindings(view) relies on when it reads the labels.
            DataContext = vm;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_loyalty_summary, null);

            // Binds against the freshly inflated view passed in, because the fragment's View
            // property is still unset while OnCreateView runs.
            SetBindings(view);

            return view;
        }

        public View Initialize(Context context)
        {
            // Inflates once with no parent. Later calls return the same view, so on this path the
            // bindings and the PropertyChanged handler are set up only once.
            if (_view == null)
            {
                var inflater = LayoutInflater.FromContext(context);
                _view = OnCreateView(inflater, null, null);
            }

            return _view;
        }

        /// <summary>
        /// Left empty: all wiring happens in SetBindings(View), which works on an explicit view
        /// rather than on the fragment's View property.
        /// </summary>
        protected override void SetBindings()
        {
        }

        private void SetBindings(View view)
        {
            var bindings = this.CreateBindingSet<LoyaltySummaryView, LoyaltySummaryViewModel>();

            var tierProgress = view.FindViewById<ImageView>(Resource.Id.profile_loyalty_tierProgress);
            var tierBCircle = view.FindViewById<FrameLayout>(Resource.Id.profile_loyalty_tierBCircle);
            var pgContainer = view.FindViewById<ConstraintLayout>(Resource.Id.profile_loyalty_pgContainer);

            FrameLayout btnDetails = view.FindViewById<FrameLayout>(Resource.Id.icl_loyalty_info_header_btn_details);
            ConstraintLayout cl = view.FindViewById<ConstraintLayout>(Resource.Id.profile_loyalty_cl);

            bindings.Bind(btnDetails).For(t => t.BindClick()).To(vm => vm.GoToLoyaltyProgramDetailsCommand);
            // Clips the children to this layout's outline.
            cl.ClipToOutline = true;

            var loyaltyTitle = view.FindViewById<TextView>(Resource.Id.profile_loyalty_loyaltyTitle);
            bindings.Bind(loyaltyTitle).For(t => t.Visibility).To(vm => vm.IsLoyaltyInfoLoading).WithConversion<BoolToInvisibleValueConverter>();
            UpdateLoyaltySummaryTitle(loyaltyTitle);

            var tierProgressInfo = view.FindViewById<TextView>(Resource.Id.profile_loyalty_tierProgressInfo);
            // The HTML labels are set directly rather than bound, so the PropertyChanged handler
            // below has to re-apply them when they change.
            tierProgressInfo.SetHtml(ViewModel.ReachNextLoyaltyLevelLabel);
            bindings.Bind(tierProgressInfo).For(t => t.Visibility).To(vm => vm.IsLoyaltyInfoLoading).WithConversion<BoolToInvisibleValueConverter>();

            var tierA = view.FindViewById<TextView>(Resource.Id.profile_loyalty_tierA);
            tierA.SetHtml(ViewModel.ReachedLoyaltyLevelFullTitleLabel);
            bindings.Bind(tierA).For(t => t.Visibility).To(vm => vm.IsLoyaltyInfoLoading).WithConversion<BoolToInvisibleValueConverter>();

            var tierB = view.FindViewById<TextView>(Resource.Id.profile_loyalty_tierB);
            tierB.SetHtml(ViewModel.NextLoyaltyLevelFullTitleLabel);
            bindings.Bind(tierB).For(t => t.Visibility).To(vm => vm.IsLoyaltyInfoLoading).WithConversion<BoolToInvisibleValueConverter>();

            var accumulatedSum = view.FindViewById<TextView>(Resource.Id.profile_loyalty_accumulationd_sum);
            bindings.Bind(accumulatedSum).For(i => i.Text).To(vm => vm.AccumulatedLoyaltyAmount);
            bindings.Bind(accumulatedSum).For(t => t.Visibility).To(vm => vm.IsLoyaltyInfoLoading).WithConversion<BoolToInvisibleValueConverter>();

            var loaderIds = new List<int>
            {
                Resource.Id.profile_loyalty_loader,
                Resource.Id.profile_loyalty_loader_a,
                Resource.Id.profile_loyalty_loader_b,
                Resource.Id.profile_loyalty_loader_tierA,
                Resource.Id.profile_loyalty_loader_tierB,
                Resource.Id.profile_loyalty_loader_accumulated_sum,
                Resource.Id.profile_loyalty_loader_title
            };
            foreach (var id in loaderIds)
            {
                var loader = view.FindViewById<FrameLayout>(id);
                // The loaders use the same loading flag as the content views, but through
                // BooleanToVisibiltyValueConverter instead of BoolToInvisibleValueConverter, so
                // both groups switch on one flag.
                bindings.Bind(loader).For(t => t.Visibility).To(vm => vm.IsLoyaltyInfoLoading).WithConversion<BooleanToVisibiltyValueConverter>();
            }

            var loader_arrow = view.FindViewById<ImageView>(Resource.Id.profile_loyalty_loader_arrow);
            bindings.Bind(loader_arrow).For(t => t.Visibility).To(vm => vm.IsLoyaltyInfoLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            ViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.NextLoyaltyLevelProgress))
                {
                    var progress = ViewModel.NextLoyaltyLevelProgress;
                    var margin = 0;

                    // Set AccumulationdSum layout based on progress value
                    var lp = new ConstraintLayout.LayoutParams(accumulatedSum.LayoutParameters);
                    // Both horizontal anchors are cleared (-1 is unset) and then re-added
                    // according to progress. Worked example with a 400px container: at 0.05 only
                    // LeftToRight is kept, so the amount sits right of the bar end, and the bar is
                    // 20px. At 0.5 both anchors point at the bar's right edge and the margin is
                    // -6, giving 194px. At 0.95 only RightToRight is kept, so the amount ends at
                    // the bar end, and the bar is 374px.
                    lp.LeftToRight = -1;
                    lp.RightToRight = -1;

                    if (progress <= 0.92f)
                    {
                        lp.LeftToRight = tierProgress.Id;
                    }

                    if (progress >= 0.08f)
                    {
                        lp.RightToRight = tierProgress.Id;
                        margin = -6;
                    }

                    //Set PrigressBar width
                    tierProgress.LayoutParameters.Width = (int)(pgContainer.Width * progress) + margin;
                    tierProgress.RequestLayout();

                    accumulatedSum.LayoutParameters = lp;
                    accumulatedSum.RequestLayout();
                }

                // Acts only when loading changes to false, recomputing the tier-B tint and the
                // title from the values just loaded.
                if (e.PropertyName == nameof(ViewModel.IsLoyaltyInfoLoading) && !ViewModel.IsLoyaltyInfoLoading)
                {
                    tierBCircle.BackgroundTintList = ColorStateList.ValueOf(GetTierBCircleBackgroundTintColor());
                    UpdateLoyaltySummaryTitle(loyaltyTitle);
                }

                if (e.PropertyName == nameof(ViewModel.ReachNextLoyaltyLevelLabel))
                {
                    tierProgressInfo.SetHtml(ViewModel.ReachNextLoyaltyLevelLabel);
                }

                if (e.PropertyName == nameof(ViewModel.ReachedLoyaltyLevelFullTitleLabel))
                {
                    tierA.SetHtml(ViewModel.ReachedLoyaltyLevelFullTitleLabel);
                }

                if (e.PropertyName == nameof(ViewModel.NextLoyaltyLevelFullTitleLabel))
                {
                    tierB.SetHtml(ViewModel.NextLoyaltyLevelFullTitleLabel);
                }
            };

            bindings.Apply();
        }

        private void UpdateLoyaltySummaryTitle(TextView loyaltyTitle)
        {
            // A null level label shows the translated no-level text instead of the formatted
            // title.
            if (ViewModel.CurrentLoyaltyLevelLabel == null)
            {
                loyaltyTitle.Text = "ProfileViewModel.NoCurrentLoyaltyLevelLabel".GetTranslated();
            }
            else
            {
                var span = new SpannableString(string.Format("ProfileViewModel.CurrentLoyaltyLevelLabel".GetTranslated(), ViewModel.CurrentLoyaltyLevelLabel));
                // The colour runs from the first occurrence of the level label to the end of the
                // text. ExclusiveInclusive lets text added at the end take the colour too.
                span.SetSpan(
                    new ForegroundColorSpan(Color.ParseColor("#FCBF19")),
                    span.ToString().IndexOf(ViewModel.CurrentLoyaltyLevelLabel),
                    span.ToString().Length,
                    SpanTypes.ExclusiveInclusive);
                loyaltyTitle.TextFormatted = span;
            }
        }

        /// <summary>
        /// The next-tier circle gets one fixed colour once the final level is reached and white
        /// otherwise.
        /// </summary>
        private Color GetTierBCircleBackgroundTintColor() => Color.ParseColor(ViewModel.IsFinalLevelReached ? "#FFC013" : "#FFFFFF");
    }
}
