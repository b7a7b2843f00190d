/*
 * Shows a list of agreements as rows, each holding a label with a tappable title link and a
 * switch, above continue and back buttons bound to AgreementsViewModel. OnCreateView inflates the
 * layout through MvvmCross binding. SetBindings binds the texts, the loading fade and the buttons,
 * then subscribes to the view model so the rows are rebuilt whenever Agreements is replaced.
 * OnViewCreated builds the rows once if loading has already finished, and OnDestroyView removes
 * that subscription. Each row keeps its switch and the agreement's Confirmed flag in step both
 * ways.
 */
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using Google.Android.Material.TextField;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Plugin.Color;
using MvvmCross.Plugin.Visibility;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.ComponentModel;

namespace MelriFen.Android.Views.Misc
{
    /// <summary>
    /// Puts the fragment in the activity's content container and adds it to the back stack, so Back
    /// pops it. It slides in from the right, and slides back out to the right when popped.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_in_right,
        ExitAnimation = Resource.Animation.slide_out_left,
        PopEnterAnimation = Resource.Animation.slide_in_left,
        PopExitAnimation = Resource.Animation.slide_out_right)]
    public class AgreementsView : BaseFragment<AgreementsViewModel>
    {
        /// <summary>
        /// The delegate is kept in a field so that OnDestroyView can unsubscribe the same instance,
        /// which an inline lambda would not allow.
        /// </summary>
        private PropertyChangedEventHandler _agreementsChangedHandler;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded. The returned view comes from BindingInflate so the
            // inflated layout gets this fragment's binding context. A null root leaves attaching
            // the view to the fragment manager.
            base.OnCreateView(inflater, container, savedInstanceState);

            return this.BindingInflate(Resource.Layout.agreements_fragment, null);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // While loading, no rows are built here. They appear when the view model later
            // replaces Agreements and the handler from SetBindings fires.
            if (!ViewModel.IsLoading)
            {
                SetAgreements();
            }

            base.OnViewCreated(view, savedInstanceState);
        }

        public override void OnDestroyView()
        {
            // The null check makes this a no-op when SetBindings never subscribed or the handler
            // was already removed.
            if (_agreementsChangedHandler != null)
            {
                ViewModel.PropertyChanged -= _agreementsChangedHandler;
                _agreementsChangedHandler = null;
            }

            base.OnDestroyView();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<AgreementsView, AgreementsViewModel>();

            var titleTextView = View.FindViewById<TextView>(Resource.Id.title_txt);
            var descriptionTextView = View.FindViewById<TextView>(Resource.Id.description_txt);
            var smallDescriptionTextView = View.FindViewById<TextView>(Resource.Id.small_description_txt);
            var progressLayout = View.FindViewById<LinearLayout>(Resource.Id.progressBarLayout);
            var mainLayout = View.FindViewById<NestedScrollView>(Resource.Id.mainLayout);
            var continueButton = View.FindViewById<MainButton>(Resource.Id.continue_btn);
            var continueTextView = View.FindViewById<TextView>(Resource.Id.continue_txt);
            var backButton = View.FindViewById<LinearLayout>(Resource.Id.back_btn);

            set.Bind(titleTextView).For(t => t.Text).To(vm => vm.Title);
            set.Bind(descriptionTextView).For(t => t.Text).To(vm => vm.Description);
            set.Bind(smallDescriptionTextView).For(t => t.Text).To(vm => vm.SmallDescription);
            set.Bind(progressLayout).For(t => t.Alpha).To(vm => vm.IsLoading);
            // NotValueConverter inverts IsLoading, so the main content and the progress layout
            // take opposite alpha states.
            set.Bind(mainLayout).For(t => t.Alpha).To(vm => vm.IsLoading).WithConversion<NotValueConverter>();

            // The click binding sets Enabled from the command's CanExecute when applied, so it goes
            // first and IsAllConfirmed has the last word.
            set.Bind(continueButton).For(t => t.BindClick()).To(vm => vm.ContinueCommand);
            set.Bind(continueButton).For(t => t.Enabled).To(vm => vm.IsAllConfirmed);
            // The localization key is chosen once, when bindings are set, from IsCarpoolAgreement.
            // A later change to that flag does not switch the text.
            set.Bind(continueButton).For(t => t.Text).ToFlyLocalizationId(ViewModel.IsCarpoolAgreement ? "CarpoolContinueBtn" : "ContinueBtn").OneWay();
            // Fades the button according to IsAllConfirmed. The float values come from
            // BooleanToFloatValueConverter.
            set.Bind(continueButton).For(x => x.Alpha).To(vm => vm.IsAllConfirmed).WithConversion<BooleanToFloatValueConverter>().OneWay();

            // Carpool agreements show the Cancel text here, and others show AgreeLater. As with
            // the button, this is fixed at bind time.
            set.Bind(continueTextView).For(t => t.Text).ToFlyLocalizationId(ViewModel.IsCarpoolAgreement ? "Cancel" : "AgreeLater").OneWay();
            set.Bind(backButton).For(t => t.BindClick()).To(vm => vm.BackCommand);

            set.Apply();

            // This handler is detached when the view is destroyed, and rebuilds the rows each
            // time Agreements is replaced while the view exists.
            _agreementsChangedHandler = (sender, args) =>
            {
                // Only a replaced Agreements list triggers a rebuild. Confirmed changes happen on
                // the item objects and are handled per row.
                if (args.PropertyName == nameof(ViewModel.Agreements))
                {
                    SetAgreements();
                }
            };
            ViewModel.PropertyChanged += _agreementsChangedHandler;
        }

        /// <summary>
        /// Clears the rules container and adds one row per agreement. It runs both at view creation
        /// and from the PropertyChanged handler, so RemoveAllViews keeps rows from being
        /// duplicated. If Agreements is null, the container is left empty.
        /// </summary>
        private void SetAgreements()
        {
            var rulesLinearLayout = View.FindViewById<LinearLayout>(Resource.Id.rules_layout);

            rulesLinearLayout.RemoveAllViews();

            ViewModel.Agreements?.ForEach(a =>
            {
                var lp = new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                // The 16 dp top and bottom margins are converted to pixels for the screen density.
                lp.SetMargins(0, DensityHelper.DpToPx(16, Context), 0, DensityHelper.DpToPx(16, Context));

                var linearLayout = new LinearLayout(Context);
                linearLayout.Orientation = Orientation.Horizontal;
                linearLayout.LayoutParameters = lp;
                linearLayout.SetGravity(GravityFlags.CenterVertical);

                var switchCompat = new SwitchCompat(Context);

                ViewGroup.MarginLayoutParams mLp = new(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

                switchCompat.LayoutParameters = mLp;
                switchCompat.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;

                var textView = new TextView(Context);

                // A weight of 0.6 lets the text take the row's spare width, while the unweighted
                // switch stays wrap-content at the end.
                LinearLayout.LayoutParams tlp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, 0.6f);

                // This adds an 8 dp gap before the switch and 4 dp below the text.
                tlp.SetMargins(0, 0, DensityHelper.DpToPx(8, Context), DensityHelper.DpToPx(4, Context));

                textView.LayoutParameters = tlp;
                // The colour resource is read as a string and parsed, so it must resolve to a form
                // that Color.ParseColor accepts.
                textView.SetTextColor(Color.ParseColor(Resources.GetString(Resource.Color.base_40)));
                textView.SetTextSize(global::Android.Util.ComplexUnitType.Dip, 15);
                textView.SetLineSpacing(0f, 1.6f);

                var clickableSpan = new CustomClickableSpan();

                clickableSpan.Click += v =>
                {
                    try
                    {
                        // Opens the agreement's Url in the external browser when its title is
                        // tapped.
                        Microsoft.Maui.ApplicationModel.Browser.OpenAsync(a.Url, Microsoft.Maui.ApplicationModel.BrowserLaunchMode.External);
                    }
                    catch (global::System.Exception ex)
                    {
                        Logger.Trace(ex.Message);
                    }
                };

                SpannableString span = new SpannableString(a.AgreeActionLabel + " " + a.Title);

                span.SetSpan(clickableSpan, a.AgreeActionLabel.Length + 1, a.AgreeActionLabel.Length + a.Title.Length + 1, SpanTypes.ExclusiveExclusive);
                span.SetSpan(new ForegroundColorSpan(Color.ParseColor(Resources.GetString(Resource.Color.brand_900))), a.AgreeActionLabel.Length + 1, a.AgreeActionLabel.Length + a.Title.Length + 1, SpanTypes.ExclusiveExclusive);

                textView.TextFormatted = span;
                // Without LinkMovementMethod the TextView does not dispatch taps to the
                // ClickableSpan.
                textView.MovementMethod = new LinkMovementMethod();


                // The untinted filters are captured before any tint is applied, so that unchecking
                // can restore the default look.
                var defaultThumbDrawableFilterColor = switchCompat.ThumbDrawable.ColorFilter;
                var defaultTrackDrawableFilterColor = switchCompat.TrackDrawable.ColorFilter;

                // There are three tints: the checked thumb, a thumb variant used when the
                // agreement is disabled, and the checked track. SrcAtop paints the colour over the
                // drawable's own pixels.
                var checkedThumbDrawableFilterColor = new PorterDuffColorFilter(Color.ParseColor("#EF4B19"), PorterDuff.Mode.SrcAtop);
                var checkedThumbDrawableDisabledFilterColor = new PorterDuffColorFilter(Color.ParseColor("#96EF4B19"), PorterDuff.Mode.SrcAtop);
                var checkedTrackDrawableFilterColor = new PorterDuffColorFilter(Color.ParseColor("#48EF4B19"), PorterDuff.Mode.SrcAtop);

                // The start state and tint are set here, before the handlers below are attached,
                // because they only run on later changes.
                if (a.Confirmed)
                {
                    switchCompat.Checked = true;
                    // IsDisabled only affects this starting tint. The PropertyChanged handler
                    // below always uses the normal checked thumb tint.
                    switchCompat.ThumbDrawable.SetColorFilter(a.IsDisabled ? checkedThumbDrawableDisabledFilterColor : checkedThumbDrawableFilterColor);
                    switchCompat.TrackDrawable.SetColorFilter(checkedTrackDrawableFilterColor);
                }

                switchCompat.CheckedChange += (s, e) =>
                {
                    // A user toggle writes back to the agreement. The handler below then sets
                    // Checked to the same value, and CompoundButton raises no CheckedChange when
                    // the value is unchanged, so the two handlers do not loop.
                    a.Confirmed = e.IsChecked;
                };

                a.PropertyChanged += (se, ar) =>
                {
                    if(ar.PropertyName == nameof(a.Confirmed))
                    {
                        // This lets changes to Confirmed made outside the switch move it, and
                        // swaps between checked tints and the saved default filters.
                        switchCompat.Checked = a.Confirmed;
                        switchCompat.ThumbDrawable.SetColorFilter(a.Confirmed ? checkedThumbDrawableFilterColor : defaultThumbDrawableFilterColor);
                        switchCompat.TrackDrawable.SetColorFilter(a.Confirmed ? checkedTrackDrawableFilterColor : defaultTrackDrawableFilterColor);
                    }
                };

                // Text is added first and the switch second, so the switch sits at the end of the
                // row.
                linearLayout.AddView(textView);
                linearLayout.AddView(switchCompat);
                rulesLinearLayout.AddView(linearLayout);
            });
        }
    }
}
