/*
 * Shows the marketing options as a screen. Each option becomes a row view added by hand to a
 * LinearLayout, with no adapter involved. The class attribute gives the default presentation.
 * PresentationAttribute replaces it with overlay animations when the view model says it follows
 * the agreements flow. In that flow the back button's background also changes, while its
 * visibility follows IsRegistrationFlow. The action button's label, command and spinner come from
 * the view model.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    /// <summary>
    /// This is the default presentation, used whenever PresentationAttribute returns null.
    /// </summary>
    [MvxFragmentPresentation(AddToBackStack = true, FragmentContentId = global::Android.Resource.Id.Content, EnterAnimation = Resource.Animation.fragment_open_enter, ExitAnimation = Resource.Animation.fragment_open_exit, PopEnterAnimation = Resource.Animation.fragment_close_enter, PopExitAnimation = Resource.Animation.fragment_close_exit)]
    public class MarketingPreferencesView : BaseFragment<MarketingPreferencesViewModel>, IMvxOverridePresentationAttribute
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.view_marketing_preferences, null);

            return view;
        }

        /// <summary>
        /// Only instance requests carry a view model. A request by type gives null here, so the
        /// class attribute applies. An instance whose IsAfterAgreementsFlow is true gets the
        /// overlay animations, and one whose flag is false gets null and therefore the defaults.
        /// </summary>
        public MvxBasePresentationAttribute PresentationAttribute(MvxViewModelRequest request)
        {
            return (request as MvxViewModelInstanceRequest)?.ViewModelInstance is MarketingPreferencesViewModel vm && vm.IsAfterAgreementsFlow
               ? new MvxFragmentPresentationAttribute
               {
                   FragmentContentId = global::Android.Resource.Id.Content,
                   AddToBackStack = true,
                   EnterAnimation = Resource.Animation.nav_overlay_in,
                   ExitAnimation = Resource.Animation.nav_overlay_out,
                   PopEnterAnimation = Resource.Animation.nav_overlay_in_pop,
                   PopExitAnimation = Resource.Animation.nav_overlay_out_pop
               } : null;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<MarketingPreferencesView, MarketingPreferencesViewModel>();

            set.Bind(View.FindViewById<TextView>(Resource.Id.mainTitle))
               .For(t => t.Text).ToFlyLocalizationId("MainTitle");

            var backButton = View.FindViewById<ImageButton>(Resource.Id.backButton);
            set.Bind(backButton).For(t => t.BindClick()).To(vm => vm.BackCommand);
            // The converter parameter true changes how IsRegistrationFlow maps to the back
            // button's visibility.
            set.Bind(backButton).For(t => t.Visibility).To(vm => vm.IsRegistrationFlow).WithConversion<BooleanToVisibiltyValueConverter>(true);

            var actionButton = View.FindViewById<MainButton>(Resource.Id.actionButton);
            set.Bind(actionButton).For(t => t.Text).To(vm => vm.ActionButtonLabel);
            set.Bind(actionButton).For(t => t.BindClick()).To(vm => vm.ActionClickCommand);
            set.Bind(actionButton).For(t => t.IsRunning).To(vm => vm.ActionClickCommand.IsCommandRunning);

            set.Bind(View.FindViewById<TextView>(Resource.Id.infoText))
                .For(t => t.Text).ToFlyLocalizationId("InfoText");

            // The rows are built outside the binding set. Each row binds its own view model, so
            // Apply below does not touch them.
            PopulateOptions();

            set.Apply();

            // The flag is read once here and not bound, so a later change to IsAfterAgreementsFlow
            // does not restyle the button.
            backButton.SetBackgroundResource(ViewModel.IsAfterAgreementsFlow ? Resource.Drawable.round_button_white_dark : Resource.Drawable.round_button_yellow_dark);
           
        }

        private void PopulateOptions()
        {
            var container = View.FindViewById<LinearLayout>(Resource.Id.optionsContainer);
            // Clearing the container first keeps repeated calls from stacking duplicate rows.
            container.RemoveAllViews();
            
            // The options are read once at call time; nothing here listens for later changes to
            // MarketingOptions.
            foreach (var options in ViewModel.MarketingOptions)
            {
                var itemView = new MarketingPreferenceItemView(Context, options);
                var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                // Each row gets an 8 dp bottom margin, converted to pixels for the device's
                // density so the spacing looks the same across screens.
                layoutParams.SetMargins(0, 0, 0, DensityHelper.DpToPx(8, Context));
                container.AddView(itemView, layoutParams);
            }
        }
    }
}
