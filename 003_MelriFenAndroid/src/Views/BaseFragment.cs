/*
 * A base class for MvvmCross fragments tied to an MvxViewModel. After the base view setup it makes
 * the root view clickable, runs the subclass's SetBindings and then clears FirstTimeOnCreateView,
 * so the flag is still true during the first SetBindings call only. The keyboard helpers get the
 * InputMethodManager from MainView.Instance. Both SetupNavigationBar overloads make the found
 * toolbar the activity's support action bar, pick a close or back icon from UseXForClose, and wire
 * navigation clicks to hide the keyboard and run the view model's BackCommand.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Transitions;
using MelriFen.Core.ViewModels;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace MelriFen.Android.Views
{
    public abstract class BaseFragment<T> : MvxFragment<T>, IBaseFragment where T : MvxViewModel
    {
        /// <summary>
        /// Stays true until the end of the first OnViewCreated, so SetBindings can tell the first
        /// view creation from later ones.
        /// </summary>
        public bool FirstTimeOnCreateView { get; private set; } = true;

        /// <summary>
        /// Subclasses override this to get the close icon instead of the back arrow; without an
        /// override it is false.
        /// </summary>
        public virtual bool UseXForClose { get; }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // this will prevent click to go through
            View.Clickable = true;
            // Bindings run after base.OnViewCreated, so View is already set, and before the flag
            // is cleared.
            SetBindings();
            FirstTimeOnCreateView = false;
        }

        protected abstract void SetBindings();

        protected void HideKeyboard()
        {
            // The null-conditional chain means nothing happens if MainView.Instance, the activity
            // or its window is missing.
            var inputManager = (InputMethodManager)MainView.Instance?.GetSystemService(Context.InputMethodService);
            inputManager?.HideSoftInputFromWindow(Activity?.Window?.DecorView?.WindowToken, HideSoftInputFlags.None);
        }

        protected void ShowKeyboard(EditText editText)
        {
            // Waits 310 ms on a task continuation, then moves back to the main thread, because
            // focus and soft-input calls act on views.
            Task.Delay(310).ContinueWith(e =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    editText.RequestFocus();
                    var inputManager = (InputMethodManager)MainView.Instance.GetSystemService(Context.InputMethodService);
                    inputManager.ShowSoftInput(editText, ShowFlags.Forced);
                });
            });
        }

        /// <summary>
        /// Has the EventHandler signature, so it can be attached directly to click or similar
        /// events.
        /// </summary>
        protected void HideKeyboardOnClick(object sender, EventArgs e)
        {
            HideKeyboard();
        }

        protected void SetupNavigationBar(View view, int toolbarResource, string title)
        {
            var toolbar = view.FindViewById<Toolbar>(toolbarResource);
            toolbar.SetNavigationIcon(UseXForClose ? Resource.Drawable.ic_close_yellow : Resource.Drawable.ic_arrow_back_generic);
            toolbar.Title = title;
            toolbar.SetTitleTextAppearance(view.Context, Resource.Style.Toolbar_Title_Small_Font);
            (Activity as AppCompatActivity).SetSupportActionBar(toolbar);
            (Activity as AppCompatActivity).SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            (Activity as AppCompatActivity).SupportActionBar.SetHomeButtonEnabled(true);
            // The keyboard is hidden before BackCommand runs; the command is skipped when it is
            // null.
            toolbar.NavigationClick += (s, a) => { HideKeyboard(); MyViewModel.BackCommand?.Execute(); };
        }

        public enum NavigationBarTitleAppearance
        {
            Large,
            LargeBold,
            MediumBold
        }

        /// <summary>
        /// Returns the (expanded, collapsed) title styles, e.g. LargeBold gives
        /// (Toolbar_Title_Large_Bold_Font, Toolbar_Title_Small_Font); an undefined enum value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private (int, int) GetTextAppearanceResourceId(NavigationBarTitleAppearance navigationBarTitleAppearance)
        {
            return navigationBarTitleAppearance switch
            {
                NavigationBarTitleAppearance.Large => (Resource.Style.Toolbar_Title_Large_Font, Resource.Style.Toolbar_Title_Collapsed_Font),
                NavigationBarTitleAppearance.LargeBold => (Resource.Style.Toolbar_Title_Large_Bold_Font, Resource.Style.Toolbar_Title_Small_Font),
                NavigationBarTitleAppearance.MediumBold => (Resource.Style.Toolbar_Title_Medium_Bold_Font, Resource.Style.Toolbar_Title_Small_Font),
                _ => throw new ArgumentOutOfRangeException(nameof(navigationBarTitleAppearance), navigationBarTitleAppearance, null)
            };
        }

        /// <summary>
        /// Variant for a collapsing app bar: the title goes on the CollapsingToolbarLayout rather
        /// than the toolbar, with separate expanded and collapsed styles.
        /// </summary>
        protected void SetupNavigationBar(View view,
            int toolbarResource,
            int collapsingToolbarLayoutResource,
            string title,
            int? appBarLayoutResource = null,
            bool isExpanded = true,
            NavigationBarTitleAppearance navigationBarTitleAppearance = NavigationBarTitleAppearance.Large)
        {
            var toolbar = view.FindViewById<Toolbar>(toolbarResource);
            if (UseXForClose)
            {
                toolbar.SetNavigationIcon(Resource.Drawable.ic_close_yellow);
            }
            else
            {
                toolbar.SetNavigationIcon(Resource.Drawable.ic_arrow_back_generic);
            }
            var collapsingToolbarLayout = view.FindViewById<Google.Android.Material.AppBar.CollapsingToolbarLayout>(collapsingToolbarLayoutResource);
            collapsingToolbarLayout.SetTitle(title);
            var (expandedAppearance, collapsedAppearance) = GetTextAppearanceResourceId(navigationBarTitleAppearance);
            collapsingToolbarLayout.SetExpandedTitleTextAppearance(expandedAppearance);
            collapsingToolbarLayout.SetCollapsedTitleTextAppearance(collapsedAppearance);
            (Activity as AppCompatActivity).SetSupportActionBar(toolbar);
            (Activity as AppCompatActivity).SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            (Activity as AppCompatActivity).SupportActionBar.SetHomeButtonEnabled(true);
            // The app bar is expanded or collapsed only when its resource id is given; otherwise
            // isExpanded is ignored.
            if (appBarLayoutResource.HasValue)
                view.FindViewById<Google.Android.Material.AppBar.AppBarLayout>(appBarLayoutResource.Value).SetExpanded(isExpanded);
            toolbar.NavigationClick += (s, a) => { HideKeyboard(); MyViewModel.BackCommand?.Execute(); };
        }

        /// <summary>
        /// The 'as' cast yields null when the bound view model does not implement IBaseViewModel.
        /// </summary>
        public IBaseViewModel MyViewModel => ViewModel as IBaseViewModel;
    }
}
