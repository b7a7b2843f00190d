/*
 * Shows the account-completion screen: a large translated title, an action button and an
 * information label tied to the view model's loading state, and one row per entry in the view
 * model's Steps list. SetBindings applies the bindings, builds the step rows, then subscribes to
 * PropertyChanged so that each later Steps change rebuilds them; OnDestroyView removes that
 * subscription. PopulateSteps builds two lookup tables, mapping each step state to a text style
 * and to a background colour, and hands both tables to every row view it creates.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.UserAccount;
using Com.Airbnb.Lottie;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;

namespace MelriFen.Android.Views.UserAccount
{
    /// <summary>
    /// The fragment replaces the activity's content frame and is added to the back stack, so Back
    /// pops it with the pop animations.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.fragment_enter,
        ExitAnimation = Resource.Animation.fragment_exit,
        PopEnterAnimation = Resource.Animation.fragment_pop_enter,
        PopExitAnimation = Resource.Animation.fragment_pop_exit)]
    public class CompleteAccountView : BaseFragment<CompleteAccountViewModel>
    {
        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // The layout is inflated with no parent, so its bindings attach to this fragment's
            // data context.
            var view = this.BindingInflate(Resource.Layout.fragment_complete_account, null);

            SetupNavigationBar(view, Resource.Id.largeToolbar, Resource.Id.largeToolbarTitle, "CompleteAccountViewModel.Title".GetTranslated(), null, true, NavigationBarTitleAppearance.Large);

            return view;
        }

        public override void OnDestroyView()
        {
            // Unsubscribing here stops later Steps changes from running PopulateSteps after the
            // fragment's view is gone, since that method finds the container through View.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            base.OnDestroyView();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CompleteAccountView, CompleteAccountViewModel>();

            var actionButton = View.FindViewById<Controls.MainButton>(Resource.Id.actionButton);

            _ = set.Bind(actionButton).For(t => t.Text).To(vm => vm.ActionButtonTitle);

            _ = set.Bind(actionButton).For("Click").To(vm => vm.ActionButtonClickCommand);

            // NotValueConverter inverts IsLoading, so the button is disabled while loading is in
            // progress.
            _ = set.Bind(actionButton).For(t => t.Enabled).To(vm => vm.IsLoading).WithConversion<NotValueConverter>();

            _ = set.Bind(View.FindViewById<LottieAnimationView>(Resource.Id.lottieProgressView)).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            var labelView = View.FindViewById<global::Android.Widget.TextView>(Resource.Id.infoTextLabel);

            _ = set.Bind(labelView).For(t => t.Text).ToFlyLocalizationId("InformationText");

            _ = set.Bind(labelView).For(t => t.Text).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);

            set.Apply();

            // Rows are built once here because the handler subscribed on the next line only reacts
            // to later Steps changes, not to the list already present.
            PopulateSteps();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Steps))
            {
                PopulateSteps();
            }
        }

        private void PopulateSteps()
        {
            // A null or empty Steps list returns before the container is cleared, so rows from an
            // earlier list stay on screen.
            if ((ViewModel.Steps?.Count ?? 0) == 0)
            {
                return;
            }

            var container = View.FindViewById<global::Android.Widget.LinearLayout>(Resource.Id.completeAccountStepContainer);

            // Clearing first means each rebuild replaces the old rows rather than appending
            // duplicates after them.
            container.RemoveAllViews();

            var purple = Color.ParseColor(Resources.GetString(Resource.Color.purple));
            var darkGray = Color.ParseColor(Resources.GetString(Resource.Color.darkGray));
            var brown = Color.ParseColor(Resources.GetString(Resource.Color.brown));
            var carnationPink = Color.ParseColor(Resources.GetString(Resource.Color.carnationPink));
            var red = Color.ParseColor(Resources.GetString(Resource.Color.red));
            var deepLlilac = Color.ParseColor(Resources.GetString(Resource.Color.deepLlilac));
            var carnation = Color.ParseColor(Resources.GetString(Resource.Color.carnation));

            // Checking and Default share the same bold purple style; the rows differ by state only
            // through these entries and the background table below.
            var stepStateTextStyles = new Dictionary<CompleteAccountStepState, (Typeface, Color)>
            {
                {CompleteAccountStepState.Checking, (Typeface.DefaultBold, purple)},
                {CompleteAccountStepState.Default, (Typeface.DefaultBold,purple)},
                {CompleteAccountStepState.HasError, (Typeface.DefaultBold,darkGray)},
                {CompleteAccountStepState.Completed, (Typeface.DefaultBold,brown)},
            };

            var stepStateBackgroundColors = new Dictionary<CompleteAccountStepState, Color>
            {
                { CompleteAccountStepState.Checking, carnation },
                { CompleteAccountStepState.Default, carnationPink },
                { CompleteAccountStepState.HasError, deepLlilac },
                { CompleteAccountStepState.Completed, red },
            };

            foreach (CompleteAccountStepItemViewModel stepItemViewModel in ViewModel.Steps)
            {
                // -1 and -2 are MatchParent and WrapContent, so each row spans the container's
                // width and is as tall as its content.
                var stepParams = new LinearLayout.LayoutParams(-1, -2);

                // Only a bottom margin is set, passed through DensityHelper.DpToPx with the
                // context, so consecutive rows are spaced apart.
                stepParams.SetMargins(0, 0, 0, DensityHelper.DpToPx(8f, Context));

                container.AddView(new CompleteAccountStepItemView(Context, stepItemViewModel, stepStateTextStyles, stepStateBackgroundColors), stepParams);
            }
        }
    }
}
