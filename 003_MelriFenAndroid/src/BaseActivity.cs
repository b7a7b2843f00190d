/*
 * Base for MvvmCross activities bound to an MvxViewModel. Subclasses supply their bindings through
 * SetBindings, which runs once the view model is attached. If SetupNavigationBar was called first,
 * that same step links the toolbar's navigation icon to the view model's BackCommand. Back presses
 * go to the top fragment's view model when that fragment is an IBaseFragment, and the soft
 * keyboard is hidden whenever the activity pauses.
 */
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MelriFen.Android.Views;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using Google.Android.Material.AppBar;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace MelriFen.Android
{
    [System.Obsolete("Discuss and think carefully if you need an activity, if not use BaseFragment. Suppress this warning if you really need an activity.")]
    public abstract class BaseActivity<T> : MvxActivity<T> where T: MvxViewModel
    {
        /// <summary>
        /// Set only by SetupNavigationBar; while it is null, OnViewModelSet attaches no navigation
        /// click handler.
        /// </summary>
        private Toolbar _toolbar;
        
        protected override void OnPause()
        {
            HideKeyboard();
            base.OnPause();
        }
        
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // Bindings are created only after the base step. The toolbar listener below is
            // attached only if SetupNavigationBar already ran; otherwise it is skipped.
            SetBindings();

            if (_toolbar != null)
            {
                _toolbar.SetNavigationOnClickListener(new ToolbarClickListener((ViewModel as IBaseViewModel).BackCommand));
            }
        }

        protected abstract void SetBindings();

        protected void SetupNavigationBar(int toolbarResource, int collapsingToolbarLayoutResource, 
            string title, int? appBarLayoutResource = null, bool isExpanded = true)
        {
            // The back-arrow icon and the action bar's up button are set here, but clicks are
            // wired later in OnViewModelSet.
            _toolbar = FindViewById<Toolbar>(toolbarResource);
            _toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back_primary);
            
            var collapsingToolbarLayout = FindViewById<CollapsingToolbarLayout>(collapsingToolbarLayoutResource);
            collapsingToolbarLayout.SetTitle(title);
            collapsingToolbarLayout.SetExpandedTitleTextAppearance(Resource.Style.ExpandedToolbar);
            collapsingToolbarLayout.SetCollapsedTitleTextAppearance(Resource.Style.CollapsedToolbar);

            SetSupportActionBar(_toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);

            // The app bar is expanded or collapsed only when its resource id is passed; isExpanded
            // defaults to true.
            if (appBarLayoutResource != null)
            {
                var appBarLayout = FindViewById<AppBarLayout>((int)appBarLayoutResource);
                appBarLayout.SetExpanded(isExpanded);
            }
        }

        protected void HideKeyboard()
        {
            var inputManager = GetSystemService(InputMethodService) as InputMethodManager;
            if (inputManager != null)
            {
                // A missing window or decor view yields a null token.
                inputManager.HideSoftInputFromWindow(Window?.DecorView?.WindowToken, HideSoftInputFlags.None);
            }
        }
        
        protected void ShowKeyboard(EditText editText)
        {
            InputMethodManager keyboard = (InputMethodManager)GetSystemService(InputMethodService);
            // Focus is requested first so that the forced show targets this field.
            editText.RequestFocus();
            keyboard.ShowSoftInput(editText, ShowFlags.Forced);
        }

        public override void OnBackPressed()
        {
            // With no fragments, LastOrDefault gives null and the press falls through to the
            // default handling. If a MarketingPreferencesView is on top during the registration
            // flow, the press is swallowed entirely.
            if (SupportFragmentManager.Fragments.LastOrDefault()?.GetType() == typeof(MelriFen.Android.Views.Profile.MyProfile.MarketingPreferencesView) &&
                MelriFen.Core.ViewModels.Profile.MyProfile.MarketingPreferencesViewModel.Instance.IsRegistrationFlow)
            {
                return;
            }
            
            if (SupportFragmentManager.Fragments.LastOrDefault() is IBaseFragment baseFragment)
            {
                // Back is handed to the fragment's view model command; if that fragment has no
                // view model, nothing happens.
                baseFragment.MyViewModel?.BackCommand.Execute();
            }
            else
            {
                base.OnBackPressed();
            }
        }
        
        /// <summary>
        /// Bridges a Java click listener to an MvvmCross command. Subclassing Java.Lang.Object is
        /// what lets a C# class implement the Java interface.
        /// </summary>
        private sealed class ToolbarClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private readonly IMvxCommand _command;

            public ToolbarClickListener(IMvxCommand command)
            {
                _command = command;
            }

            public void OnClick(View v) => _command.Execute();
        }
    }
}
