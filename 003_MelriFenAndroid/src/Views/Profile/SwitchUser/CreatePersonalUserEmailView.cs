/*
 * Shows a fragment screen that asks for an email address before a personal user is created.
 * OnCreateView inflates the layout with MvvmCross binding and sets up the navigation bar.
 * SetBindings wires localized texts, the back and main buttons, and the email field to
 * CreatePersonalUserEmailViewModel. It also manages a separator that is shown once the scrollable
 * content runs past it. The scroll handler and the first layout pass decide the separator's
 * visibility from measured view positions and heights, so both run only after layout.
 */
using Android.Content;
using Android.Runtime;
using Android.Widget;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Android.Views;
using Android.OS;
using AndroidX.Transitions;
using Boolean = Java.Lang.Boolean;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using AndroidX.Core.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Lifecycle;

namespace MelriFen.Android.Views.Profile.SwitchUser
{
    /// <summary>
    /// The fragment is placed in the activity's content container and added to the back stack, so
    /// Back pops it with the pop animations.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = 2130772037,
        ExitAnimation = 2130772023,
        PopEnterAnimation = 2130772022,
        PopExitAnimation = 2130772038)]
    public class CreatePersonalUserEmailView : BaseFragment<CreatePersonalUserEmailViewModel>
    {
        /// <summary>
        /// Duration in milliseconds of the AutoTransition used when the separator's visibility
        /// changes.
        /// </summary>
        private const int AnimationDuration = 100;
        /// <summary>
        /// The email field's bottom must sit this many dp below the separator's bottom before the
        /// separator is shown.
        /// </summary>
        private const int ExtraLineSpacingDp = 5;

        private FrameLayout _separator;
        private CoordinatorLayout _rootContainer;
        private NestedScrollView _mainScrollView;
        private FilledFloatingEditText _email;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded; the view returned is the one inflated and bound below.
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflated with a null parent, so the view is not attached to container here; the
            // fragment manager attaches the returned view.
            var view = this.BindingInflate(Resource.Layout.view_create_personal_user_email, null);

            // A single space is passed as the title, so the toolbar shows no visible title text.
            SetupNavigationBar(view, Resource.Id.navigationToolbarTitle, Resource.Id.navigationToolbar, " ", Resource.Id.navigationSeparator, false, NavigationBarTitleAppearance.Large);

            return view;
        }

        public override void OnDestroyView()
        {
            // The keyboard is hidden while the view still exists, before the base class tears it
            // down.
            HideKeyboard();
            base.OnDestroyView();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CreatePersonalUserEmailView, CreatePersonalUserEmailViewModel>();

            // These texts are bound via ToFlyLocalizationId, keyed by the view-model property name
            // rather than by a property path.
            set.Bind(View.FindViewById<TextView>(Resource.Id.create_personal_user_email_view_title))
                .For(t => t.Text)
                .ToFlyLocalizationId(nameof(CreatePersonalUserEmailViewModel.Title));

            set.Bind(View.FindViewById<TextView>(Resource.Id.create_personal_user_email_view_description))
                .For(t => t.Text)
                .ToFlyLocalizationId(nameof(CreatePersonalUserEmailViewModel.Description));

            var buttonBack = View.FindViewById<ImageButton>(Resource.Id.create_personal_user_email_view_back_button);
            set.Bind(buttonBack).For(t => t.BindClick()).To(vm => vm.BackCommand);

            var mainButton = View.FindViewById<MainButton>(Resource.Id.create_personal_user_email_view_get_started_btn);

            set.Bind(mainButton)
                .For(t => t.Text)
                .ToFlyLocalizationId(nameof(CreatePersonalUserEmailViewModel.ButtonTitle));

            // The button is enabled only while IsValid is true.
            set.Bind(mainButton)
                .For(t => t.Enabled)
                .To(vm => vm.IsValid);

            // The progress state follows the command's IsCommandRunning, so it shows for as long
            // as the create command executes.
            set.Bind(mainButton)
               .For(t => t.IsRunning)
               .To(vm => vm.StartPersonalUserCreateCommand.IsCommandRunning);

            // The click is handled in code rather than by a binding, so the keyboard is dismissed
            // before the command is awaited.
            mainButton.Click += async (_, __) =>
            {
                HideKeyboard();

                await ViewModel.StartPersonalUserCreateCommand?.ExecuteAsync();
            };

            _email = View.FindViewById<FilledFloatingEditText>(Resource.Id.create_personal_user_email_view_email);
            set.Bind(_email).For(t => t.Text).To(vm => vm.Email);
            set.Bind(_email).For(t => t.Hint).ToFlyLocalizationId(nameof(CreatePersonalUserEmailViewModel.InputPlaceholder));
            // Combines the text class with the email-address variation so the keyboard is suited
            // to email entry.
            _email.SetInputType(global::Android.Text.InputTypes.TextVariationEmailAddress | global::Android.Text.InputTypes.ClassText);
            // Post defers the focus request until the view is attached and laid out.
            View.Post(_email.RequestFocus);

            _separator = View.FindViewById<FrameLayout>(Resource.Id.create_personal_user_email_view_separator);
            _rootContainer = View.FindViewById<CoordinatorLayout>(Resource.Id.create_personal_user_email_view_content);
            _mainScrollView = View.FindViewById<NestedScrollView>(Resource.Id.create_personal_user_email_view_scroll);

            _mainScrollView.ScrollChange += MainScrollView_ScrollChange;

            // Runs after layout, when heights are known. For example, a child 1200 px tall inside
            // a 900 px viewport can scroll, so the separator starts visible.
            _mainScrollView.Post(() =>
            {
                if (_mainScrollView.GetChildAt(0).Height > _mainScrollView.Height)
                {
                    _separator.Visibility = ViewStates.Visible;
                }
            });

            set.Apply();
        }

        private void MainScrollView_ScrollChange(object sender, NestedScrollView.ScrollChangeEventArgs e)
        {
            // GetLocationOnScreen fills [x, y]; index 1 is the top edge on screen, and adding
            // Height gives the bottom edge.
            var separatorVisibilityLocation = new int[2];
            _separator.GetLocationOnScreen(separatorVisibilityLocation);

            var _separatorY = separatorVisibilityLocation[1] + _separator.Height;

            var inputYLocation = new int[2];
            _email.GetLocationOnScreen(inputYLocation);

            var _inputY = inputYLocation[1] + _email.Height;

            // Animates the visibility change made on the next line.
            TransitionManager.BeginDelayedTransition(_rootContainer, new AutoTransition().SetDuration(AnimationDuration));

            // Example: the separator's bottom is at 300 and the email's bottom at 320. If 5 dp
            // converts to 15 px, 320 > 315, so the separator is Visible. With the email's bottom
            // at 310, it is Gone.
            _separator.Visibility = _inputY > _separatorY + DensityHelper.DpToPx(ExtraLineSpacingDp, Context) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
