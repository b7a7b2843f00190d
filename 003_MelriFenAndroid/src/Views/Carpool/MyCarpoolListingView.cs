/*
 * A fragment that lists the user's scheduled and recent carpool listings, with buttons to find or
 * create a carpool and to open chats. It is presented over the activity content and added to the
 * back stack. OnCreateView inflates the bound layout and sets up a large-title navigation bar.
 * SetBindings binds the localized labels, the empty-state and loading visibilities, and the
 * buttons to view model commands. It also subscribes a PropertyChanged handler that rebuilds the
 * scheduled or recent container by hand whenever the matching list property is raised.
 * OnDestroyView removes that handler, so a destroyed view no longer receives the view model's
 * notifications.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Carpool;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MelriFen.Android.Views.Carpool
{
    [MvxFragmentPresentation(
        AddToBackStack = true,
        FragmentContentId = global::Android.Resource.Id.Content,
        EnterAnimation = Resource.Animation.abc_popup_enter_trans,
        ExitAnimation = Resource.Animation.abc_popup_exit_trans,
        PopEnterAnimation = Resource.Animation.abc_slide_in_top,
        PopExitAnimation = Resource.Animation.abc_slide_out_top)]
    public class MyCarpoolListingView : BaseFragment<MyCarpoolListingViewModel>
    {
        public override bool UseXForClose { get; } = true;

        /// <summary>
        /// The handler is kept in a field so the same delegate can be removed in OnDestroyView and
        /// before a rebind.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _listingsChangedHandler;

        public override void OnDestroyView()
        {
            // ViewModel is checked because the handler can only be removed from an existing view
            // model; the field is cleared afterwards, so a later SetBindings starts without an old
            // handler.
            if (_listingsChangedHandler != null && ViewModel != null)
            {
                ViewModel.PropertyChanged -= _listingsChangedHandler;
            }
            _listingsChangedHandler = null;
            base.OnDestroyView();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated with a null parent, so the container argument plays no part
            // in building it.
            var view = this.BindingInflate(Resource.Layout.view_carpool_my_carpools, null);

            SetupNavigationBar(
                view,
                Resource.Id.statusBarFrame,
                Resource.Id.toolbarFrame,
                "MyCarpoolListingViewModel.Title".GetTranslated(),
                null,
                true,
                NavigationBarTitleAppearance.Large);
            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<MyCarpoolListingView, MyCarpoolListingViewModel>();

            {
                var scheduledLabel = View.FindViewById<TextView>(Resource.Id.labelScheduled);
                set.Bind(scheduledLabel).For(nameof(scheduledLabel.Text)).ToFlyLocalizationId("Scheduled");
                var recentLabel = View.FindViewById<TextView>(Resource.Id.labelRecent);
                set.Bind(recentLabel).For(nameof(recentLabel.Text)).ToFlyLocalizationId("Recent");
                var noScheduled = View.FindViewById<TextView>(Resource.Id.noScheduled);
                set.Bind(noScheduled).For(nameof(noScheduled.Text)).ToFlyLocalizationId("NoScheduled");
                // The empty-state messages become visible only while the view model reports no
                // scheduled or no recent items.
                set.Bind(noScheduled).For(t => t.Visibility).To(vm => vm.HasNoScheduled).WithConversion<BooleanToVisibiltyValueConverter>();
                var noRecent = View.FindViewById<TextView>(Resource.Id.noRecent);
                set.Bind(noRecent).For(nameof(noRecent.Text)).ToFlyLocalizationId("NoRecent");
                set.Bind(noRecent).For(t => t.Visibility).To(vm => vm.HasNoRecent).WithConversion<BooleanToVisibiltyValueConverter>();
            }

            var progressBar = View.FindViewById<ProgressBar>(Resource.Id.progress_bar);
            set.Bind(progressBar).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            var contentWrapper = View.FindViewById<NestedScrollView>(Resource.Id.content_wrapper);
            // The content wrapper uses the same IsLoading source as the progress bar, but it
            // passes true as the converter parameter.
            set.Bind(contentWrapper).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);

            {
                var openChats = View.FindViewById<LinearLayout>(Resource.Id.openChats);
                set.Bind(openChats).For(t => t.BindClick()).To(vm => vm.OpenChatsCommand);

                var labelFind = View.FindViewById<TextView>(Resource.Id.labelFind);
                set.Bind(labelFind).For(nameof(labelFind.Text)).ToFlyLocalizationId("Find");

                var labelCreate = View.FindViewById<TextView>(Resource.Id.labelCreate);
                set.Bind(labelCreate).For(nameof(labelCreate.Text)).ToFlyLocalizationId("Create");

                var createBtn = View.FindViewById<ImageButton>(Resource.Id.btn_Create);
                set.Bind(createBtn)
                    .For(t => t.BindClick())
                    .To(vm => vm.CreateListingCommand);

                var findBtn = View.FindViewById<ImageButton>(Resource.Id.btn_Find);
                set.Bind(findBtn)
                    .For(t => t.BindClick())
                    .To(vm => vm.FindCarpoolCommand);
            }

            {
                var scheduledLayout = View.FindViewById<LinearLayout>(Resource.Id.scheduledLayout);
                var recentLayout = View.FindViewById<LinearLayout>(Resource.Id.recentLayout);
                // An earlier handler is removed first, so repeated SetBindings calls do not
                // subscribe twice and rebuild each list twice per notification.
                if (_listingsChangedHandler != null)
                {
                    ViewModel.PropertyChanged -= _listingsChangedHandler;
                }
                // The handler keeps the two layouts found above and rebuilds a list only when its
                // property name is raised; changes inside a list without that notification are not
                // redrawn.
                _listingsChangedHandler = (sender, e) =>
                {
                    if (e.PropertyName == nameof(ViewModel.ScheduledCarpoolListings))
                    {
                        PopulateTripsLayout(scheduledLayout, ViewModel.ScheduledCarpoolListings);
                    }
                    else if (e.PropertyName == nameof(ViewModel.RecentCarpoolListings))
                    {
                        // Recent listings are rendered with isPast set to true.
                        PopulateTripsLayout(recentLayout, ViewModel.RecentCarpoolListings, true);
                    }
                };
                ViewModel.PropertyChanged += _listingsChangedHandler;
            }

            set.Apply();
        }

        /// <summary>
        /// Clears the container, then adds one item view per listing, each followed by a divider,
        /// so 3 listings produce 6 children. An empty list leaves the container empty, with only
        /// the empty-state label bound above to show.
        /// </summary>
        private void PopulateTripsLayout(LinearLayout toPopulate, List<CarpoolListingItemViewModel> populateFrom, bool isPast = false)
        {
            toPopulate.RemoveAllViews();
            foreach (var item in populateFrom)
            {
                // Driver and passenger listings use different item views, but both receive the
                // same data and command.
                if (item.IsDriver)
                {
                    var driverItem = new CarpoolListingDriverItemView(Context);
                    driverItem.UpdateData(item, ViewModel.OpenListingDetailsCommand, isPast);
                    // Only upcoming items get a tap action, which hides the keyboard before
                    // opening the listing details.
                    if (!isPast)
                    {
                        driverItem.SetOnClickAction(() =>
                        {
                            HideKeyboard();
                            ViewModel.OpenListingDetailsCommand?.Execute(item);
                        });
                    }

                    toPopulate.AddView(driverItem);
                }
                else
                {
                    var passengerItem = new CarpoolListingPassengerItemView(Context);
                    passengerItem.UpdateData(item, ViewModel.OpenListingDetailsCommand, isPast);
                    if (!isPast)
                    {
                        passengerItem.SetOnClickAction(() =>
                        {
                            HideKeyboard();
                            ViewModel.OpenListingDetailsCommand?.Execute(item);
                        });
                    }

                    toPopulate.AddView(passengerItem);
                }


                var divider = new View(toPopulate.Context);
                // The divider fills the parent's width, and its height is 8dp converted to pixels
                // for the divider's context.
                var layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, DensityHelper.DpToPx(8f, divider.Context));
                divider.LayoutParameters = layoutParams;
                toPopulate.AddView(divider);
            }
        }
    }
}
