/*
 * Shows carpool listings that can be searched by start and destination. OnCreateView inflates the
 * layout, sets a large translated navigation bar and stops the scroll view from nesting its
 * scrolls. SetBindings then ties view-model state to the loading spinner, the empty-result label,
 * the scroll view and two search boxes. The listing rows have no binding: a PropertyChanged
 * handler rebuilds the carpools layout by hand whenever FilteredCarpoolListings changes, creating
 * a driver or passenger row for each item. The handler is kept in a field so OnDestroyView can
 * detach it from the view model.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using AndroidX.Core.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.Carpool;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using SearchView = AndroidX.AppCompat.Widget.SearchView;
using Object = Java.Lang.Object;

namespace MelriFen.Android.Views.Carpool
{
    /// <summary>
    /// Puts the fragment in the activity's content frame and adds it to the back stack, so Back
    /// pops it and plays the pop animations.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.slide_in_right,
        ExitAnimation = 2130772023,
        PopEnterAnimation = 2130772022,
        PopExitAnimation = Resource.Animation.slide_out_right)]
    public class CarpoolFindListingView : BaseFragment<CarpoolFindListingViewModel>
    {
        /// <summary>
        /// Kept so the exact same delegate can be removed in OnDestroyView; a new lambda there
        /// would not match it and would not unsubscribe.
        /// </summary>
        private global::System.ComponentModel.PropertyChangedEventHandler _filteredListingsChangedHandler;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // A null parent leaves the inflated view unattached, since the fragment manager
            // attaches the view that OnCreateView returns.
            var view = this.BindingInflate(Resource.Layout.view_carpool_find_listing, null);

            SetupNavigationBar(view, Resource.Id.find_rides_container, Resource.Id.find_rides_collapsing_toolbar,
                Core.Extensions.LanguageExtensions.GetTranslated("CarpoolFindListingViewModel.Find"),
                2131362544, navigationBarTitleAppearance: NavigationBarTitleAppearance.Large);
            // Stops this scroll view from passing nested-scroll events to its parents.
            ViewCompat.SetNestedScrollingEnabled(view.FindViewById<NestedScrollView>(2131362515), false);
            return view;
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<CarpoolFindListingView, CarpoolFindListingViewModel>();

            var pendingRequestsButton = View.FindViewById<LinearLayout>(2131362598);
            bindingSet.Bind(pendingRequestsButton)
                .For(t => t.BindClick())
                .To(vm => vm.OpenChatsCommand);
        
            // Runs alongside the bound OpenChatsCommand, so the keyboard closes as the chats open.
            pendingRequestsButton.Click += HideKeyboardOnClick;
            
            var noListingLabel = View.FindViewById<TextView>(2131362574);
            bindingSet.Bind(noListingLabel).For(t => t.Text).ToFlyLocalizationId("NoCarpools");
            // Shows the label only while HasNoListings is true.
            bindingSet.Bind(noListingLabel).For(t => t.Visibility)
                .To(vm => vm.HasNoListings)
                .WithConversion(new BooleanToVisibiltyValueConverter());
        
            var progressBar = View.FindViewById<ProgressBar>(Resource.Id.find_listings_loading_progress);
            bindingSet.Bind(progressBar).For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion(new BooleanToVisibiltyValueConverter());
        
            var scrollView = View.FindViewById<NestedScrollView>(2131362515);
            // The same IsLoading flag drives the spinner above, but this binding passes true as
            // the converter parameter.
            bindingSet.Bind(scrollView).For(t => t.Visibility)
                .To(vm => vm.IsLoading)
                .WithConversion(new BooleanToVisibiltyValueConverter(), true);

            var fromView = View.FindViewById<SearchView>(Resource.Id.edit_carpool_from);
            bindingSet.Bind(fromView).For(t => t.Query).To(vm => vm.From);
            bindingSet.Bind(fromView).For(t => t.QueryHint).ToFlyLocalizationId("From");

            var toView = View.FindViewById<SearchView>(2131363004);
            bindingSet.Bind(toView).For(t => t.Query).To(vm => vm.To);
            bindingSet.Bind(toView).For(t => t.QueryHint).ToFlyLocalizationId("To");

            var carpoolsLayout = View.FindViewById<LinearLayout>(Resource.Id.carpools_layout);
            // Tapping the bare area of the list also closes the keyboard a search box opened.
            carpoolsLayout.Click += HideKeyboardOnClick;

            // Reacts only to FilteredCarpoolListings and ignores every other property change; each
            // change rebuilds the whole list, not just the rows that differ.
            _filteredListingsChangedHandler = (sender, e) =>
            {
                if (e.PropertyName == nameof(CarpoolFindListingViewModel.FilteredCarpoolListings))
                {
                    PopulateCarpools(carpoolsLayout, ViewModel.FilteredCarpoolListings);
                }
            };
            // Subscribed directly on the view model rather than through the binding set, so it
            // must be removed by hand on destroy.
            ViewModel.PropertyChanged += _filteredListingsChangedHandler;

            bindingSet.Apply();
        }

        public override void OnDestroyView()
        {
            // The handler is null when SetBindings never ran, and then there is nothing to detach.
            if (_filteredListingsChangedHandler != null && ViewModel != null)
            {
                ViewModel.PropertyChanged -= _filteredListingsChangedHandler;
            }
            // Clearing the field makes a second OnDestroyView skip the unsubscribe.
            _filteredListingsChangedHandler = null;
            base.OnDestroyView();
        }

        /// <summary>
        /// Clears the layout and then adds one row and one spacer for each item, so 3 listings give
        /// 6 children. An empty list leaves the layout empty, and the HasNoListings binding shows
        /// the label instead.
        /// </summary>
        private void PopulateCarpools(LinearLayout toPopulate, List<CarpoolListingItemViewModel> populateFrom, bool isPast = false)
        {
            toPopulate.RemoveAllViews();

            foreach (var item in populateFrom)
            {
                // IsDriver picks the row type, and the two types show different fields.
                if (item.IsDriver)
                {
                    var view = new CarpoolListingDriverItemView(Context);
                    view.UpdateData(item, ViewModel.OpenListingDetailsCommand, isPast);
                    // When isPast is set, no tap action is attached and the open-details command
                    // is never run from that row.
                    if (!isPast)
                    {
                        view.SetOnClickAction(() =>
                        {
                            // The keyboard is hidden first so it does not stay open over the
                            // details screen.
                            HideKeyboard();
                            ViewModel.OpenListingDetailsCommand?.Execute(item);
                        });
                    }
                    toPopulate.AddView(view);
                }
                else
                {
                    var view = new CarpoolListingPassengerItemView(Context);
                    view.UpdateData(item, ViewModel.OpenListingDetailsCommand, isPast);
                    if (!isPast)
                    {
                        view.SetOnClickAction(() =>
                        {
                            HideKeyboard();
                            ViewModel.OpenListingDetailsCommand?.Execute(item);
                        });
                    }
                    toPopulate.AddView(view);
                }

                View divider = new View(toPopulate.Context);
                // The spacer fills the full width and is 8 dp tall, converted to pixels for this
                // context's screen.
                LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, DensityHelper.DpToPx(8, divider.Context));
                divider.LayoutParameters = lp;
                toPopulate.AddView(divider);
            }
        }
    }
}
