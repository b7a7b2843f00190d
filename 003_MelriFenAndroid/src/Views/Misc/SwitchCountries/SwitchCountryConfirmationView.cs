/*
 * Presents the country-switch confirmation screen as a fragment over the activity's content area,
 * with a back-stack entry and enter/exit animations. After inflation, SetBindings wires the back
 * button, the two flag images, the localized title and description, and the switch button. The
 * switch button's enablement and opacity follow IsAllConfirmed. Agreement rows are not bound
 * through MvvmCross; SetAgreements builds them by hand, once at bind time and again whenever the
 * view model reports a change to Agreements. Each row pairs a tappable title that opens the
 * agreement's URL with a switch kept in two-way sync with the agreement's Confirmed flag.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc.SwitchCountry;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using Switch = AndroidX.AppCompat.Widget.SwitchCompat;

namespace MelriFen.Android.Views.Misc.SwitchCountries
{
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_from_right,
        ExitAnimation = Resource.Animation.fade_out,
        PopEnterAnimation = Resource.Animation.slide_from_left,
        PopExitAnimation = Resource.Animation.slide_to_right)]
    public class SwitchCountryConfirmationView : BaseFragment<SwitchCountryConfirmationViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            // The base call runs before inflation, but the returned view comes only from
            // BindingInflate, which ties the inflated layout to this fragment's binding context.
            base.OnCreateView(inflater, container, savedInstanceState);

            return this.BindingInflate(Resource.Layout.vw_switchcountry_confirmation, null);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<SwitchCountryConfirmationView, SwitchCountryConfirmationViewModel>();

            var btnBack = View.FindViewById<ImageButton>(Resource.Id.btnBack);
            set.Bind(btnBack).For(t => t.BindClick()).To(vm => vm.BackCommand);

            var ivFlagFrom = View.FindViewById<CachedImage>(Resource.Id.ivFlagFrom);
            set.Bind(ivFlagFrom).For(t => t.ImagePath).To(vm => vm.FlagIconFrom);

            var ivFlagTo = View.FindViewById<CachedImage>(Resource.Id.ivFlagTo);
            set.Bind(ivFlagTo).For(t => t.ImagePath).To(vm => vm.FlagIconTo);

            var tvTitle = View.FindViewById<TextView>(Resource.Id.tvTitle);
            set.Bind(tvTitle).For(t => t.Text).ToFlyLocalizationId("Title");

            var tvDescription = View.FindViewById<TextView>(Resource.Id.tvDescripiton);
            set.Bind(tvDescription).For(t => t.Text).ToFlyLocalizationId("Description");

            var btnSwitch = View.FindViewById<MainButton>(Resource.Id.btnSwitch);
            set.Bind(btnSwitch).For(t => t.BindClick()).To(vm => vm.ConfirmCountrySwitchCommand);
            set.Bind(btnSwitch).For(t => t.Enabled).To(vm => vm.IsAllConfirmed);
            set.Bind(btnSwitch).For(t => t.Text).To(vm => vm.SwitchButtonTitle);
            set.Bind(btnSwitch).For(t => t.Alpha).To(vm => vm.IsAllConfirmed)
                .WithConversion<BooleanToFloatValueConverter>();

            set.Apply();

            // This handler is subscribed after Apply, so the view already exists when rows are
            // built. Only a change to Agreements rebuilds the rows; other properties reach the
            // screen through the bindings above.
            ViewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(ViewModel.Agreements))
                {
                    SetAgreements();
                }
            };

            // Builds rows for whatever Agreements holds now, because the handler above only reacts
            // to later changes.
            SetAgreements();
        }

        private void SetAgreements()
        {
            var rulesLinearLayout = View.FindViewById<LinearLayout>(Resource.Id.llRules);
            // Clearing first makes a rebuild replace the rows instead of appending a second copy;
            // if Agreements is null, the container is simply left empty.
            rulesLinearLayout.RemoveAllViews();

            ViewModel.Agreements?.ForEach(a =>
            {
                var linearLayoutParams = new ViewGroup.MarginLayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.WrapContent);

                linearLayoutParams.SetMargins(0, DensityHelper.DpToPx(16, Context), 0, DensityHelper.DpToPx(16, Context));

                var linearLayout = new LinearLayout(Context)
                {
                    Orientation = Orientation.Horizontal,
                    LayoutParameters = linearLayoutParams
                };

                linearLayout.SetGravity(GravityFlags.CenterVertical);

                var switchLayoutParams = new ViewGroup.MarginLayoutParams(
                    ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent);

                var switchItem = new Switch(Context)
                {
                    LayoutParameters = switchLayoutParams,
                    Gravity = GravityFlags.CenterVertical | GravityFlags.Right,
                };

                // A weight of 0.6 lets the text take spare width in the horizontal row, with an 8
                // dp gap before the switch and 4 dp below.
                var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 0.6f);
                layoutParams.SetMargins(0, 0, DensityHelper.DpToPx(8, Context), DensityHelper.DpToPx(4, Context));
                var agreementText = new TextView(Context)
                {
                    LayoutParameters = layoutParams
                };

                agreementText.SetTextColor(Color.ParseColor(Resources.GetString(Resource.Color.textBlack)));
                agreementText.SetTextSize(ComplexUnitType.Dip, 15);
                agreementText.SetLineSpacing(0, 1.6F);
                var customClickableSpan = new CustomClickableSpan();
                customClickableSpan.Click += (v) =>
                {
                    // Opens the agreement's URL outside the app. The returned task is discarded,
                    // and any exception thrown while starting it is logged by its message and
                    // otherwise ignored.
                    try
                    {
                        _ = Browser.OpenAsync(a.Url, BrowserLaunchMode.External);
                    }
                    catch (System.Exception e)
                    {
                        Logger.Trace($"{e.Message}");

                        return;
                    }
                };

                var agreement = new SpannableString($"{a.AgreeActionLabel} {a.Title}");
                agreement.SetSpan(customClickableSpan, a.AgreeActionLabel.Length + 1,
                    a.AgreeActionLabel.Length + a.Title.Length + 1, SpanTypes.ExclusiveExclusive);
                agreement.SetSpan(
                    new ForegroundColorSpan(Color.ParseColor(Resources.GetString(Resource.Color.textRed))),
                    a.AgreeActionLabel.Length + 1, a.AgreeActionLabel.Length + a.Title.Length + 1,
                    SpanTypes.ExclusiveExclusive);

                agreementText.TextFormatted = agreement;
                // LinkMovementMethod is needed for the TextView to pass taps to the clickable
                // span; without it, tapping the title does nothing.
                agreementText.MovementMethod = new LinkMovementMethod();

                // The switch's original filters are captured before any colouring, so that
                // unchecking can restore its default look.
                var defaultThumbDrawableFilterColor = switchItem.ThumbDrawable.ColorFilter;
                var defaultTrackDrawableFilterColor = switchItem.TrackDrawable.ColorFilter;

                // Color.ParseColor reads the eight-digit strings with an alpha prefix, so the
                // disabled thumb and checked track filters are translucent forms of the checked
                // thumb colour.
                var checkedThumbDrawableFilterColor = new PorterDuffColorFilter(Color.ParseColor("#EF4B19"), PorterDuff.Mode.SrcAtop);
                var disabledThumbDrawableFilterColor = new PorterDuffColorFilter(Color.ParseColor("#96EF4B19"), PorterDuff.Mode.SrcAtop);
                var checkedTrackDrawableFilterColor = new PorterDuffColorFilter(Color.ParseColor("#48EF4B19"), PorterDuff.Mode.SrcAtop);

                // Initial Checked state and colours; set before the CheckedChange handler is attached.
                if (a.Confirmed)
                {
                    // Setting Checked before the CheckedChange handler exists keeps this initial
                    // state from being written back to Confirmed. A disabled agreement gets the
                    // translucent thumb colour instead.
                    switchItem.Checked = true;
                    switchItem.ThumbDrawable.SetColorFilter(a.IsDisabled ? disabledThumbDrawableFilterColor : checkedThumbDrawableFilterColor);
                    switchItem.TrackDrawable.SetColorFilter(checkedTrackDrawableFilterColor);
                }

                // Action for switch checked change
                switchItem.CheckedChange += (s, e) => { a.Confirmed = e.IsChecked; };

                // Agreement confirmed listener
                a.PropertyChanged += (se, ar) =>
                {
                    if (ar.PropertyName == nameof(a.Confirmed))
                    {
                        // Setting Checked to the value the switch already holds does not raise
                        // CheckedChange again, so the switch-to-model-to-switch round trip ends
                        // here. When Confirmed is false, the captured default filters are
                        // restored.
                        switchItem.Checked = a.Confirmed;
                        switchItem.ThumbDrawable.SetColorFilter(a.Confirmed ? checkedThumbDrawableFilterColor : defaultThumbDrawableFilterColor);
                        switchItem.TrackDrawable.SetColorFilter(a.Confirmed ? checkedTrackDrawableFilterColor : defaultTrackDrawableFilterColor);
                    }
                };

                // The text is added before the switch, so the agreement wording sits on the left
                // and the switch on the right.
                linearLayout.AddView(agreementText);
                linearLayout.AddView(switchItem);
                rulesLinearLayout.AddView(linearLayout);
            });
        }
    }
}
