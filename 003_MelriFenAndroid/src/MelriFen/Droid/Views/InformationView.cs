/*
 * Shows an information screen with a title, description, optional icon and up to two action
 * buttons, all bound to InformationViewModel. SetBindings wires the bindings, then stores the
 * scroll view, separator, container and toolbar in fields that MainScrollView_ScrollChange and
 * HandleContinueButtonVisibility use later. Scrolling raises the toolbar with an elevation and
 * shows the separator only while the description's bottom edge sits below the separator's bottom
 * edge plus a small margin. A button is hidden when its command is null, and when both are null
 * the scroll view's bottom margin is cleared and the container receives bottom padding. The
 * fragment is added to the back stack with fade and grow animations.
 */
using System.ComponentModel;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.AppCompat.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace MelriFen.Android.Views
{
    [MvxFragmentPresentation(
        FragmentContentId = Resource.Id.content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.abc_fade_in,
        ExitAnimation = Resource.Animation.abc_fade_out,
        PopEnterAnimation = Resource.Animation.abc_grow_fade_in_from_bottom,
        PopExitAnimation = Resource.Animation.abc_shrink_fade_out_from_bottom)]
    public class InformationView : MelriFen.Android.Views.BaseFragment<InformationViewModel>
    {
        /// <summary>
        /// Duration in milliseconds of the AutoTransition that animates toolbar elevation and
        /// separator visibility changes.
        /// </summary>
        private const int AnimationDuration = 100;
        /// <summary>
        /// Toolbar elevation in dp once the scroll view has left the top; it is converted to pixels
        /// before use.
        /// </summary>
        private const float ToolbarElevationScrolled = 3f;
        /// <summary>
        /// Extra dp the description's bottom must pass beyond the separator's bottom before the
        /// separator is shown.
        /// </summary>
        private const int ExtraLineSpacingDp = 5;

        private ScrollView _mainScrollView;
        private FrameLayout _separator;
        private ConstraintLayout _rootContainer;
        private TextView _description;
        private Toolbar _toolbar;

        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflates with MvvmCross binding support and no parent; the toolbar gets an empty
            // title, and the visible title comes from tvToolbarTitle bound to Header.
            var view = this.BindingInflate(Resource.Layout.view_information, null);
            this.SetupNavigationBar(view, Resource.Id.toolbar, string.Empty);
            return view;
        }

        protected override void SetBindings()
        {
            // Requires the inflated View, since every control below is looked up from it.
            var set = this.CreateBindingSet<InformationView, InformationViewModel>();
            var btnCloseView = this.View.FindViewById<ImageButton>(Resource.Id.btnClose);
            set.Bind(btnCloseView)
                .For(t => t.BindClick())
                .To(vm => vm.BackCommand);

            var tvTitle = View.FindViewById<TextView>(Resource.Id.tvToolbarTitle);

            set.Bind(tvTitle).For(t => t.Text).To(vm => vm.Header);
            _description = View.FindViewById<TextView>(Resource.Id.tvDescription);
            set.Bind(_description).For(t => t.Text).To(vm => vm.Description);

            var mainButton = View.FindViewById<MainButton>(Resource.Id.btnMain);
            set.Bind(mainButton)
                .For(t => t.BindClick())
                .To(vm => vm.MainButtonCommand);

            set.Bind(mainButton).For(t => t.Text).To(vm => vm.MainButtonText);
            // IsRunning follows the command's IsCommandRunning flag through a nested binding path.
            set.Bind(mainButton).For(t => t.IsRunning).To(vm => vm.MainButtonCommand.IsCommandRunning);

            var secondaryButton = View.FindViewById<MainButton>(Resource.Id.btnSecondary);
            set.Bind(secondaryButton)
                .For(t => t.BindClick())
                .To(vm => vm.SecondaryButtonCommand);
            set.Bind(secondaryButton).For(t => t.Text).To(vm => vm.SecondaryButtonText);
            set.Bind(secondaryButton).For(t => t.IsRunning).To(vm => vm.SecondaryButtonCommand.IsCommandRunning);

            var icon = View.FindViewById<CachedImage>(Resource.Id.ivIcon);
            set.Bind(icon).For(t => t.ImagePath).To(vm => vm.MainIcon);
            // The converter turns the boolean IsMainIconVisible into a view visibility value.
            set.Bind(icon).For(t => t.Visibility).To(vm => vm.IsMainIconVisible).WithConversion<BooleanToVisibiltyValueConverter>();

            
            _mainScrollView = this.View.FindViewById<ScrollView>(Resource.Id.sv_fragment_main_visit_visit_info);
            this._mainScrollView.ScrollChange += this.MainScrollView_ScrollChange;
            _separator = this.View.FindViewById<FrameLayout>(Resource.Id.separator);
            _rootContainer = this.View.FindViewById<ConstraintLayout>(Resource.Id.clContainer);
            _toolbar = this.View.FindViewById<Toolbar>(Resource.Id.toolbar);

            // A non-closable view model removes the toolbar's navigation icon; btnClose keeps its
            // BackCommand binding.
            if (!ViewModel.IsClosable)
            {
                _toolbar.NavigationIcon = null;
            }
            
            // Posted so that heights are read after layout: with 1200 px of content in an 800 px
            // scroll view, the separator is visible before any scrolling.
            _mainScrollView.Post(() =>
            {
                if (_mainScrollView.GetChildAt(0).Height > _mainScrollView.Height)
                {
                    _separator.Visibility = ViewStates.Visible;
                }
            });

            set.Apply();
            
            // Sets the initial button visibility; the PropertyChanged handler re-evaluates it
            // whenever either command property changes.
            HandleContinueButtonVisibility(mainButton, secondaryButton);
            
            ViewModel.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName is nameof(ViewModel.MainButtonCommand) or nameof(ViewModel.SecondaryButtonCommand))
                {
                    HandleContinueButtonVisibility(mainButton, secondaryButton);
                }
            };
        }

        private void MainScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // Despite its name, this array receives the separator's screen position; index 1 is y,
            // so separatorTop holds the separator's bottom edge in screen pixels.
            var mainScrollViewLocation = new int[2];
            _separator.GetLocationOnScreen(mainScrollViewLocation);
            var separatorTop = mainScrollViewLocation[1] + _separator.Height;

            var tvLocation = new int[2];
            _description.GetLocationOnScreen(tvLocation);
            var descTop = tvLocation[1] + _description.Height;

            // Starting a delayed transition before the property changes animates both updates over
            // AnimationDuration.
            TransitionManager.BeginDelayedTransition(_rootContainer,
                new AutoTransition().SetDuration(AnimationDuration));
            // Elevation is zero only when ScrollY is exactly 0; any other offset uses 3 dp
            // converted for the device density.
            _toolbar.Elevation =
                e.ScrollY == 0 ? 0 : DensityHelper.DpToPx(ToolbarElevationScrolled, Context);
            // Example: with the separator's bottom at 300 px and a 5 dp margin at density 2 (10
            // px), a description ending at 311 px shows the separator, and one ending at 310 px
            // hides it.
            _separator.Visibility = descTop > separatorTop +
                DensityHelper.DpToPx(ExtraLineSpacingDp, _rootContainer.Context)
                    ? ViewStates.Visible
                    : ViewStates.Gone;
        }
        
        private void HandleContinueButtonVisibility(MainButton btnMain, MainButton btnSecondary)
        {
            btnMain.Visibility = ViewModel.MainButtonCommand == null ? ViewStates.Gone : ViewStates.Visible;
            btnSecondary.Visibility = ViewModel.SecondaryButtonCommand == null ? ViewStates.Gone : ViewStates.Visible;
            
            // With neither command present, the scroll view's bottom margin is set to zero and the
            // container gets 16 dp of bottom padding instead.
            if(ViewModel.SecondaryButtonCommand == null && ViewModel.MainButtonCommand == null)
            {
                var lp = _mainScrollView.LayoutParameters as ConstraintLayout.LayoutParams;
                if (lp != null)
                {
                    lp.SetMargins(lp.LeftMargin, lp.TopMargin, lp.RightMargin, 0);
                }

                // Reassigning LayoutParameters makes the scroll view pick up the edited margin.
                _mainScrollView.LayoutParameters = lp;

                var rootContainer = View?.FindViewById<ConstraintLayout>(Resource.Id.clContainer);
                rootContainer?.SetPadding(0, 0, 0, DensityHelper.DpToPx(16, _mainScrollView.Context));
            }
        }
    }
}
