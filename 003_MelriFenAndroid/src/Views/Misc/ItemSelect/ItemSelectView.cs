/*
 * Presents a full-screen list for picking one item, in one of two modes chosen by whether the view
 * model has a title: a toolbar showing that title, or a search bar with clear and cancel controls
 * bound to the view model. OnCreateView inflates the layout with binding support, then SetBindings
 * wires views, handlers and MvvmCross bindings and applies them at the end. The list is a
 * ConcatAdapter of an optional info header followed by the items, and scrolling toggles elevation
 * on whichever top bar is active. Touching the list clears search focus, which hides the keyboard.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using Com.Airbnb.Lottie;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using RecyclerView = AndroidX.RecyclerView.Widget.RecyclerView;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace MelriFen.Android.Views.Misc.ItemSelect;

[MvxFragmentPresentation(
    FragmentContentId = global::Android.Resource.Id.Content,
    AddToBackStack = true,
    EnterAnimation = Resource.Animation.slide_from_bottom,
    ExitAnimation = Resource.Animation.slide_from_top,
    PopEnterAnimation = Resource.Animation.slide_from_top_back,
    PopExitAnimation = Resource.Animation.slide_from_bottom_back
)]
public class ItemSelectView : BaseFragment<ItemSelectViewModel>, View.IOnTouchListener
{
    private ItemSelectRecyclerView _itemSelectRecyclerView;
    private EditText _searchEditText;
    private Toolbar _toolbar;

    /// <summary>
    /// _toolbar is set only in title mode and this field only in search mode; the scroll handler
    /// checks each for null to know which bar should rise.
    /// </summary>
    private FrameLayout _searchContainerElevationBackground;
    /// <summary>
    /// Elevation given to the active top bar while the list is scrolled away from its first row; it
    /// is 3 dp converted to pixels in SetBindings.
    /// </summary>
    private int _elevationInPx;

    public override View OnCreateView(
        LayoutInflater inflater,
        ViewGroup? container,
        Bundle? savedInstanceState)
    {
        // ReSharper disable once MustUseReturnValue
        base.OnCreateView(inflater, container, savedInstanceState);

        var view = this.BindingInflate(Resource.Layout.fragment_item_select, null);

        SetupNavigationBar(view, Resource.Id.item_select_toolbar, ViewModel?.Title ?? string.Empty);

        return view;
    }

    /// <summary>
    /// Returns early without any bindings when the view or view model is missing, since every step
    /// below looks up views or reads view model state.
    /// </summary>
    protected override void SetBindings()
    {
        if (View is null || ViewModel is null)
        {
            return;
        }

        _elevationInPx = DensityHelper.DpToPx(3, Context);

        var bindingSet = this.CreateBindingSet<ItemSelectView, ItemSelectViewModel>();

        // A non-empty title selects toolbar mode and hides the whole search group; otherwise the
        // search bar is configured and the toolbar is left as the layout defines it.
        if (!string.IsNullOrEmpty(ViewModel?.Title))
        {
            _toolbar = View.FindViewById<Toolbar>(Resource.Id.item_select_toolbar)!;

            _toolbar.Visibility = ViewStates.Visible;
            View.FindViewById<Group>(Resource.Id.item_select_search_container)!.Visibility = ViewStates.Gone;
        }
        else
        {
            // ReSharper disable once InconsistentNaming
            var searchBarBackground = View.FindViewById<FrameLayout>(Resource.Id.item_select_search_bar_background)!;
            _searchContainerElevationBackground =
                View.FindViewById<FrameLayout>(Resource.Id.item_select_search_bar_elevation_background)!;

            var clearSearchImage = View.FindViewById<ImageView>(Resource.Id.item_select_search_clear)!;
            bindingSet.Bind(clearSearchImage)
                .For(t => t.BindClick())
                .To(vm => vm.ClearSearchCommand);

            bindingSet.Bind(clearSearchImage)
                .For(t => t.Visibility)
                .To(vm => vm.IsSearchClearButtonVisible)
                .WithConversion(new BooleanToVisibiltyValueConverter());

            var cancelTextView = View.FindViewById<TextView>(Resource.Id.item_select_search_cancel)!;
            cancelTextView.Text = "ItemSelectViewModel.Cancel".GetTranslated();
            // Cancel leaves the screen through the view model's back command rather than only
            // clearing the search text.
            cancelTextView.Click += (_, _) => { ViewModel?.BackCommand.Execute(); };

            _searchEditText = View.FindViewById<EditText>(Resource.Id.item_select_search_edit_text)!;
            _searchEditText.Hint = ViewModel.SearchPlaceholder;

            bindingSet.Bind(View.FindViewById<EditText>(Resource.Id.item_select_search_edit_text)!)
                .For(t => t.Text)
                .To(vm => vm.SearchText)
                .TwoWay();

            // Focus switches the search bar tint between two color resources, each with a literal
            // fallback used when the context or its resources are null. Losing focus also hides
            // the keyboard, and OnTouch triggers this by clearing focus.
            _searchEditText.FocusChange += (_, _) =>
            {
                if (_searchEditText.HasFocus)
                {
                    searchBarBackground.BackgroundTintList = ColorStateList.ValueOf(
                        Context?.Resources?.GetColor(Resource.Color.melrifen_light_gray2)
                        ?? Color.ParseColor("#E1E1E1")
                    );
                }
                else
                {
                    searchBarBackground.BackgroundTintList = ColorStateList.ValueOf(
                        Context?.Resources?.GetColor(Resource.Color.melrifen_light_gray3)
                        ?? Color.ParseColor("#FAF9FA")
                    );

                    HideKeyboard();
                }
            };
        }

        _itemSelectRecyclerView = View.FindViewById<ItemSelectRecyclerView>(Resource.Id.item_select_recyclerView)!;
        _itemSelectRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
        _itemSelectRecyclerView.SetOnTouchListener(this);

        _itemSelectRecyclerView.SetAdapter(GetConfiguredAdapter());
        // Elevation is 0 only while position 0 of the combined adapter is fully visible; that is
        // the header when present, otherwise the first item. In every other case, including a
        // layout manager that is not linear, the bar gets the 3 dp shadow.
        _itemSelectRecyclerView.ScrollChange += (_, e) =>
        {
            var firstCompletelyVisibleItem =
                (_itemSelectRecyclerView.GetLayoutManager() as LinearLayoutManager)
                ?.FindFirstCompletelyVisibleItemPosition();

            if (_searchContainerElevationBackground is not null)
            {
                _searchContainerElevationBackground.Elevation =
                    firstCompletelyVisibleItem == 0 ? 0 : _elevationInPx;
            }

            if (_toolbar is not null)
            {
                _toolbar.Elevation = firstCompletelyVisibleItem == 0
                    ? 0
                    : _elevationInPx;
            }
        };

        // One IsLoading flag drives both the list and the progress indicator; the extra true
        // argument to the converter is the only difference between the two conversions.
        bindingSet.Bind(_itemSelectRecyclerView)
            .For(t => t.Visibility)
            .To(vm => vm.IsLoading)
            .WithConversion(new BooleanToVisibiltyValueConverter(), true);

        bindingSet.Bind(View.FindViewById<LottieAnimationView>(Resource.Id.item_select_progress_indicator)!)
            .For(t => t.Visibility)
            .To(vm => vm.IsLoading)
            .WithConversion(new BooleanToVisibiltyValueConverter());

        // A Reset of the items collection notifies only the last adapter in the ConcatAdapter.
        // That is the ItemsAdapter, because GetConfiguredAdapter always adds it last, so the
        // header is never refreshed here.
        ViewModel.Items.CollectionChanged += (_, args) =>
        {
            if (args.Action == global::System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                var adapter = _itemSelectRecyclerView.GetAdapter() as ConcatAdapter;
                adapter?.Adapters?.LastOrDefault()?.NotifyDataSetChanged();
            }
        };

        // This method must always be last in SetBindings to apply all the previous bindings
        // ReSharper disable once PossibleNullReferenceException
        bindingSet.Apply();
    }

    /// <summary>
    /// Returning false leaves the touch unconsumed, so the list still scrolls and its rows still
    /// receive clicks. Clearing focus fires the FocusChange handler, which hides the keyboard; in
    /// toolbar mode _searchEditText is null and nothing happens.
    /// </summary>
    public bool OnTouch(View? v, MotionEvent? e)
    {
        _searchEditText?.ClearFocus();
        return false;
    }

    /// <summary>
    /// Builds the list as header then items, so the header is position 0 when the view model has
    /// info text; with no info text the items start at position 0.
    /// </summary>
    private ConcatAdapter GetConfiguredAdapter()
    {
        var concatAdapter = new ConcatAdapter(Array.Empty<RecyclerView.Adapter>());

        if (!string.IsNullOrEmpty(ViewModel?.Info))
        {
            concatAdapter.AddAdapter(new HeaderAdapter(ViewModel!.Info));
        }

        concatAdapter.AddAdapter(new ItemsAdapter(ViewModel!.Items, ViewModel));

        return concatAdapter;
    }
}
