/*
 * Shows a news item in a fragment. The view model's title, image and body text are bound onto an
 * inflated layout, along with an optional action button. A toolbar title and separator appear only
 * once the content has scrolled past the toolbar's height. OnCreateView inflates the layout.
 * SetBindings then finds the child views, wires the bindings and an image-loading handler, and
 * calls SetUpNavigationBar before applying the whole set. While the image is loading, a filler
 * view holds its place in the layout.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace MelriFen.Android.Views.Misc
{
    /// <summary>
    /// Shown in the activity's root content container and added to the back stack, so Back pops it
    /// with the slide-out-right pop animation.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_in_right,
        ExitAnimation = 2130772042,
        PopEnterAnimation = 2130772040,
        PopExitAnimation = Resource.Animation.slide_out_right
    )]
    public class NewsView : BaseFragment<NewsViewModel>
    {
        private LinearLayout _fillerView;
        private CachedImage _newsImage;
        private ConstraintLayout _constraintLayout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call runs for its side effects; its returned view is dropped in favour of
            // the binding-inflated layout, which is inflated with no parent root.
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.view_fragment_news, null);

        }
        /// <summary>
        /// Reads View, so it relies on the layout from OnCreateView already being in place; none of
        /// the bindings declared here take effect until set.Apply at the end.
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<NewsView, NewsViewModel>();

            var titleTextView = View.FindViewById<TextView>(Resource.Id.newsText);
            set.Bind(titleTextView)
                .For(t => t.Text)
                .To(vm => vm.Title)
                .OneWay();

            // Kept as a field because NewsImageIsLoadingChanged toggles it after SetBindings has
            // returned.
            _fillerView = View.FindViewById<LinearLayout>(Resource.Id.fillerView);

            _newsImage = View.FindViewById<CachedImage>(Resource.Id.news_image);
            set.Bind(_newsImage)
                .For(l => l.ImagePath)
                .To(vm => vm.ImageUrl);

            // The handler reads both _newsImage and _fillerView, so both are assigned before this
            // subscription and before the set is applied.
            _newsImage.IsLoadingChanged += NewsImageIsLoadingChanged;

            _constraintLayout = View.FindViewById<ConstraintLayout>(Resource.Id.newsScrollViewContent);

            // text
            var textView = View.FindViewById<TextView>(Resource.Id.newsBodyText);
            set.Bind(textView)
                .For(t => t.Text)
                .To(vm => vm.Text)
                .OneWay();

            var actionButton = View.FindViewById<MainButton>(Resource.Id.newsBottomButton);
            set.Bind(actionButton)
               .For(t => t.BindClick())
               .To(vm => vm.ActionCommand);

            // The button label comes from a localization id rather than from the view model.
            set.Bind(actionButton)
                .For(t => t.Text)
                .ToFlyLocalizationId("LetsBzz")
                .OneWay();

            // One-way, so visibility follows IsActionVisible through the converter and never
            // writes back.
            set.Bind(actionButton)
                .For(t => t.Visibility)
                .To(vm => vm.IsActionVisible)
                .WithConversion<BooleanToVisibiltyValueConverter>()
                .OneWay();

            SetUpNavigationBar(set);
            set.Apply();
        }

        /// <summary>
        /// Adds toolbar bindings to the caller's set; they only take effect when the caller applies
        /// that set.
        /// </summary>
        private void SetUpNavigationBar(MvxFluentBindingDescriptionSet<NewsView, NewsViewModel> set)
        {
            var toolbar = View.FindViewById<ConstraintLayout>(Resource.Id.toolbar_news);

            var toolbarTitle = View.FindViewById<TextView>(Resource.Id.toolbarTitle);
            set.Bind(toolbarTitle)
                .For(t => t.Text)
                .To(vm => vm.Title);

            var toolbarSep = View.FindViewById(Resource.Id.toolbarSep);

            // Both start as Gone, but the call below immediately replaces this with Visible or
            // Invisible for the current scroll position.
            toolbarTitle.Visibility = toolbarSep.Visibility = ViewStates.Gone;

            NestedScrollView nesteddSrollView = View.FindViewById<NestedScrollView>(Resource.Id.newsScrollView);
            // Runs on every scroll change of the news content and reads the toolbar's height at
            // that moment.
            nesteddSrollView.ScrollChange += (_, e) => SetToolbarElementsVisibility(toolbarTitle, toolbarSep, e.ScrollY, toolbar.Height);

            // Applies the rule once for the starting position, since no scroll event has fired
            // yet.
            SetToolbarElementsVisibility(toolbarTitle, toolbarSep, nesteddSrollView.ScrollY, toolbar.Height);

            var toolbarBack = View.FindViewById<ImageView>(Resource.Id.toolbarBack);
            set.Bind(toolbarBack)
                .For(t => t.BindClick())
                .To(vm => vm.BackCommand);
        }

        /// <summary>
        /// Title and separator show only when the content is scrolled strictly past the toolbar
        /// height. With a 150 px toolbar, scrollY 150 gives Invisible and 151 gives Visible.
        /// Invisible keeps their layout space, so the toolbar does not reflow as they toggle.
        /// </summary>
        private void SetToolbarElementsVisibility(TextView toolbarTitle, View toolbarSep, int scrollY, int toolbarHeight)
        {
            toolbarTitle.Visibility = toolbarSep.Visibility = (scrollY > toolbarHeight) ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <summary>
        /// Shows the filler while the image is loading and removes it from layout (Gone) once
        /// loading ends.
        /// </summary>
        private void NewsImageIsLoadingChanged(object sender, EventArgs e)
        {
            if (_newsImage.IsLoading)
            {
                _fillerView.Visibility = ViewStates.Visible;
            }
            else
            {
                _fillerView.Visibility = ViewStates.Gone;
            }
            // Asks the constraint layout to re-measure so the content shifts to match the filler's
            // new visibility.
            _constraintLayout.RequestLayout();
        }
    }
}
