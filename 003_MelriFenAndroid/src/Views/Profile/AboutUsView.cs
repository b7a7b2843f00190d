/*
 * Builds the about-us screen from a binding-inflated layout with a collapsing toolbar, then fills
 * three linear layouts with one tappable row per entry of the view model's Items dictionary, keyed
 * by item type. Rows are built when bindings are set and again on every Items change notification.
 * Each rebuild empties the containers first, so rows are never duplicated.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile
{
    /// <summary>
    /// The about-us links in their three sections; a row runs its item's command. The view model
    /// fills Items once after a delay and then raises it, so the rows are built then.
    /// </summary>
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left, PopEnterAnimation = Resource.Animation.slide_in_left, PopExitAnimation = Resource.Animation.slide_out_right)]
    public class AboutUsView : BaseFragment<AboutUsViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.AboutUsView, null);
            SetupNavigationBar(view, Resource.Id.AboutUsToolbar, Resource.Id.AboutUsCollapsingToolbarLayout,
                "AboutUsViewModel.Title".GetTranslated(), Resource.Id.AboutUsAppBar);

            return view;
        }

        protected override void SetBindings()
        {
            // Each Items notification rebuilds all three sections. The handler keeps a reference
            // to this fragment for as long as the view model raises events.
            ViewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(AboutUsViewModel.Items))
                {
                    PopulateItems();
                }
            };

            // Covers the case where Items was already set before this handler was attached, when
            // no change event would follow.
            PopulateItems();
        }

        private void PopulateItems()
        {
            // Nothing is drawn while the fragment has no view or Items is still null. A later
            // Items notification retries the build.
            if (View == null || ViewModel.Items == null)
                return;

            PopulateSection(Resource.Id.SocialLinearLayout, AboutUsItemType.Social);
            PopulateSection(Resource.Id.LegalLinearLayout, AboutUsItemType.Legal);
            PopulateSection(Resource.Id.OtherLinearLayout, AboutUsItemType.Other);
        }

        private void PopulateSection(int containerId, AboutUsItemType type)
        {
            var container = View.FindViewById<LinearLayout>(containerId);
            // Clearing first lets PopulateItems run any number of times without stacking duplicate
            // rows.
            container.RemoveAllViews();

            // A type missing from the dictionary gives an empty section instead of a lookup
            // exception.
            var items = ViewModel.Items.TryGetValue(type, out var sectionItems) ? sectionItems : new List<AboutUsItemViewModel>();
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                // The last flag is true only for the final row: with 3 items, only i = 2 passes
                // true, and an empty list builds no rows.
                var itemView = new AboutUsItemView(Context, item.Title, i == items.Count - 1);
                itemView.Click += async (_, __) =>
                {
                    // Rows whose item has no command ignore taps. The async lambda is an event
                    // handler, so nothing awaits it.
                    if (item.Command != null)
                        await item.Command.ExecuteAsync();
                };
                container.AddView(itemView);
            }
        }
    }
}
