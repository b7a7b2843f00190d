/*
 * A portrait-only activity that shows onboarding pages in a ViewPager, with a close button and two
 * forward buttons, an arrow and a finish check, both bound to ForwardCommand. It keeps pager and
 * view model in step both ways. A TargetIndex change moves the pager and sets Index. An Index
 * change, from here or from the adapter, rebuilds the pagination dots and swaps the visible
 * forward button with a fade. At most four dots are drawn, and the third stands for every middle
 * page.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ViewPager.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Carpool.Onboarding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views
{
    [Activity(Theme = "@style/MyTheme",
            ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait,
            ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    [MvxActivityPresentation]
    public class OnboardingView : BaseActivity<OnboardingViewModel>
    {
        private const int MAX_PAGINATION = 4;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.view_onboarding);
            base.OnCreate(savedInstanceState);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<OnboardingView, OnboardingViewModel>();

            var closeButton = FindViewById<ImageButton>(Resource.Id.closeButton); // back
            set.Bind(closeButton).For(t => t.BindClick()).To(vm => vm.BackCommand);
            closeButton.ContentDescription = "closeButton";

            var finishButton = FindViewById<ImageButton>(Resource.Id.finishCheck); // next  
            set.Bind(finishButton).For(t => t.BindClick()).To(vm => vm.ForwardCommand);

            var nextButton = FindViewById<ImageButton>(Resource.Id.arrowForward); // next  
            set.Bind(nextButton).For(t => t.BindClick()).To(vm => vm.ForwardCommand);
            // Both forward buttons start hidden and fully transparent; AnimateNavigationButtons
            // then fades in whichever one fits the current Index.
            nextButton.Alpha = 0;
            nextButton.Visibility = ViewStates.Gone;

            finishButton.Alpha = 0;
            finishButton.Visibility = ViewStates.Gone;

            PopulatePagination();
            AnimateNavigationButtons(nextButton, finishButton);

            var viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            viewPager.Adapter = new OnboardingAdapter(this, ViewModel);
            // Index is also set directly, so the dots and buttons follow the target without
            // waiting for the adapter's SetPrimaryItem.
            ViewModel.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName == nameof(ViewModel.TargetIndex))
                {
                    viewPager.CurrentItem = ViewModel.TargetIndex;
                    ViewModel.Index = ViewModel.TargetIndex;
                }
                else if (a.PropertyName == nameof(ViewModel.Index))
                {
                    PopulatePagination();
                    AnimateNavigationButtons(nextButton, finishButton);
                }
            };

            set.Apply();
        }

        private void PopulatePagination()
        {
            var linearLayout = FindViewById<LinearLayout>(Resource.Id.onboarding_pagination_indicator_dots);
            linearLayout.RemoveAllViews();

            // Example with 6 items: dots 0 and 1 light for Index 0 and 1, dot 2 lights for Index 2
            // to 4 (2 <= Index < 5), and dot 3 lights only for Index 5.
            for (var i = 0; i < Math.Min(ViewModel.OnBoardingItems.Count, MAX_PAGINATION); i++)
            {
                var isCurrentDot = false;

                if (i < 2)
                {
                    isCurrentDot = ViewModel.Index == i;
                }
                else if (i == 2)
                {
                    isCurrentDot =
                        ViewModel.Index >= 2 && ViewModel.Index < ViewModel.OnBoardingItems.Count - 1;
                }
                else
                {
                    isCurrentDot = ViewModel.Index == ViewModel.OnBoardingItems.Count - 1;
                }

                var paginationDot = new CardView(this);
                // A 6dp square with a 9dp right margin; the 3dp corner radius below turns it into
                // a circle.
                var layoutParams = new FrameLayout.LayoutParams(DensityHelper.DpToPx(6, this),
                    DensityHelper.DpToPx(6, this));
                layoutParams.SetMargins(0, 0, DensityHelper.DpToPx(9, this), 0);
                paginationDot.LayoutParameters = layoutParams;
                // The selected and unselected states get the same color, so a dot's look depends
                // only on isCurrentDot.
                int[][] states = {
                    new int[] { global::Android.Resource.Attribute.StateSelected },
                    new int[] {-global::Android.Resource.Attribute.StateSelected },
                };

                var stateColor = (int)(isCurrentDot
                    ? Color.ParseColor(Resources.GetString(Resource.String.pagination_dot_color))
                    : Color.ParseColor(Resources.GetString(Resource.String.pagination_dot_color_alpha)));

                int[] colors =
                {
                     stateColor,
                     stateColor,
                };

                paginationDot.CardBackgroundColor = new ColorStateList(states, colors);
                paginationDot.Radius = DensityHelper.DpToPx(3, this);
                paginationDot.Elevation = 0;

                linearLayout.AddView(paginationDot);
            }
        }

        private void AnimateNavigationButtons(ImageButton arrowForward, ImageButton finishCheck)
        {
            // The last page shows the finish check and every other page shows the arrow; the two
            // conditions are complements, so exactly one button is shown and the other hidden.
            var buttonToShow = ViewModel.Index != ViewModel.OnBoardingItems.Count - 1
                ? arrowForward
                : finishCheck;

            var buttonToHide = ViewModel.Index == ViewModel.OnBoardingItems.Count - 1
                ? arrowForward
                : finishCheck;

            buttonToHide.ClearAnimation();
            buttonToShow.ClearAnimation();

            // Fades out over 300 ms, then sets Gone in the end action so the hidden button no
            // longer takes space or clicks.
            if (buttonToHide.Visibility == ViewStates.Visible)
            {
                var animationHide = buttonToHide.Animate();
                animationHide.Cancel();
                animationHide
                    .Alpha(0)
                    .SetDuration(300)
                    .WithEndAction(new Java.Lang.Runnable(() => { buttonToHide.Visibility = ViewStates.Gone; }))
                    .Start();
            }

            var animation = buttonToShow.Animate();
            animation.Cancel();
            // Fades in over 1000 ms only if the button is not already fully visible, so a repeated
            // call on the same page does not restart the fade.
            if (buttonToShow.Visibility != ViewStates.Visible || buttonToShow.Alpha < 1)
            {
                buttonToShow.Visibility = ViewStates.Visible;

                animation
                    .Alpha(1)
                    .SetDuration(1000)
                    .Start();
            }
        }
    }
}
