/*
 * Shows an address search screen as an MvvmCross fragment: a text field feeds the view model's
 * search text, and while a search is started a suggestion list and a clear button are shown, bound
 * to the same flag as the static scroll area of city shortcuts. That static area holds a bound
 * list of current-country cities and three country sections whose tiles are built by hand into
 * flexbox rows two wide. Every selection path hides the keyboard before running the matching view
 * model command. Tile width is computed in OnViewCreated and read when each tile is built.
 */
using System.Collections.Generic;
using Android.Content.Res;
using Android.Flexbox;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Widget;
using AndroidX.DrawerLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.ViewModels.Misc.SearchAddress;
using Microsoft.Maui.Devices;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Binders;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Misc.SearchAddress
{
    /// <summary>
    /// Places the fragment into the activity's content container and adds it to the back stack, so
    /// pressing back pops it with the reverse slide animation.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.abc_slide_in_right,
        ExitAnimation = Resource.Animation.abc_slide_out_left,
        PopEnterAnimation = Resource.Animation.abc_slide_in_left,
        PopExitAnimation = Resource.Animation.abc_slide_out_right
    )]
    public class SearchAddressView : BaseFragment<SearchAddressViewModel>
    {
        /// <summary>
        /// Sizes in dp, turned into pixels through DensityHelper.DpToPx wherever they are used.
        /// </summary>
        private readonly int ScrollDistance = 54;
        private readonly int DefaultItemHeight = 56;
        private readonly int SideMargins = 16;
        private readonly int Spacing = 8;

        /// <summary>
        /// Pixel width of each city tile, worked out in OnViewCreated; while it is still 0, any
        /// tile built gets zero width.
        /// </summary>
        private int _itemSize;
        private ImageView _clearButton;

        public override global::Android.Views.View OnCreateView(
            global::Android.Views.LayoutInflater inflater,
            global::Android.Views.ViewGroup container,
            global::Android.OS.Bundle savedInstanceState)
        {
            // The base result is discarded; the view returned comes from BindingInflate, which
            // inflates the layout with binding support.
            base.OnCreateView(inflater, container, savedInstanceState);
            return this.BindingInflate(Resource.Layout.fragment_search_address, null);
        }

        public override void OnViewCreated(global::Android.Views.View view, global::Android.OS.Bundle savedInstanceState)
        {
            // Screen width minus two side margins and one gap between tiles, split in two. If the
            // display is 1080 px wide and 40 dp comes out as 120 px, then (1080 - 120) / 2 = 480
            // px. The int cast truncates before the integer division, so an odd remainder is
            // dropped. It is set before the base call so any tile built from then on has a real
            // width.
            _itemSize = (int)(DeviceDisplay.MainDisplayInfo.Width - DensityHelper.DpToPx(SideMargins * 2 + Spacing, Context)) / 2;
            base.OnViewCreated(view, savedInstanceState);
        }

        protected override void SetBindings()
        {
            // Every Bind below is collected in this set and takes effect only when set.Apply()
            // runs at the end.
            var set = this.CreateBindingSet<SearchAddressView, SearchAddressViewModel>();

            var arrowBack = View.FindViewById<TextView>(Resource.Id.cancel_action_text);
            arrowBack.Click += CloseButtonClickEvent;
            set.Bind(arrowBack).For(t => t.Text).ToFlyLocalizationId("Cancel");

            var searchEditText = View.FindViewById<EditText>(Resource.Id.tv_search_location);
            set.Bind(searchEditText).For(t => t.Text).To(vm => vm.SearchAddressText);
            set.Bind(searchEditText).For(t => t.Hint).ToFlyLocalizationId("SearchAddressPlaceholder");

            // Focusing the field first lets the keyboard open on it as soon as the screen appears.
            searchEditText.RequestFocus();
            ShowKeyboard(searchEditText);

            var searchBarColorWrapper = View.FindViewById<FrameLayout>(Resource.Id.search_location_bar_colored);

            var locationSuggestionListView = View.FindViewById<SearchAddressSuggestionListView>(
                Resource.Id.predictions_recycler_view);
            locationSuggestionListView.ItemTemplateId = Resource.Layout.cell_suggestion_location;
            set.Bind(locationSuggestionListView).For(t => t.ItemsSource).To(vm => vm.Suggestions);
            // The keyboard is hidden before the command runs; the null-conditional call means a
            // missing command only hides the keyboard.
            locationSuggestionListView.ItemClick = new MvxCommand<PlacePredictionItem>(
                e =>
                {
                    HideKeyboard();
                    ViewModel.SelectAddressCommand?.Execute(e);
                });
            set.Bind(locationSuggestionListView).For(t => t.Visibility).To(vm => vm.IsSearchStarted)
               .WithConversion<BooleanToVisibiltyValueConverter>();

            var separatorView = View.FindViewById(Resource.Id.v_flexibleleft_center_divider);

            set.Bind(separatorView).For(t => t.Visibility).To(vm => vm.IsSearchStarted)
               .WithConversion<BooleanToVisibiltyValueConverter>();

            _clearButton = View.FindViewById<ImageView>(Resource.Id.tv_clear_search);

            set.Bind(_clearButton).For(t => t.BindClick()).To(vm => vm.ClearSuggestionsCommand);
            set.Bind(_clearButton).For(t => t.Visibility).To(vm => vm.IsSearchStarted)
               .WithConversion<BooleanToVisibiltyValueConverter>();

            var scrollContent = View.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(
                Resource.Id.scroll_container);
            // Bound to the same flag as the suggestion list and clear button, but with converter
            // parameter true instead of no parameter.
            set.Bind(scrollContent).For(t => t.Visibility).To(vm => vm.IsSearchStarted)
               .WithConversion<BooleanToVisibiltyValueConverter>(true);

            var recyclerView = View.FindViewById<MvvmCross.DroidX.RecyclerView.MvxRecyclerView>(
                Resource.Id.recycler_view);
            recyclerView.ItemTemplateId = Resource.Layout.cell_location;
            set.Bind(recyclerView).For(t => t.ItemsSource).To(vm => vm.CurrentCountryCities);
            recyclerView.ItemClick = new MvxCommand<SearchAddressSavedLocationsViewModel>(
                e =>
                {
                    HideKeyboard();
                    ViewModel.SelectCurrentCountryCityCommand?.Execute(e);
                });

            var lithuanianSectionTitle = View.FindViewById<TextView>(Resource.Id.tv_lithuania_header);
            // The heading is formatted once from two translated strings and assigned directly
            // rather than bound, so it keeps the text computed here.
            lithuanianSectionTitle.Text = string.Format(
                "SearchAddressViewModel.CountrySectionTitle".GetTranslated(),
                "SearchAddressViewModel.Lithuania".GetTranslated());
            set.Bind(lithuanianSectionTitle).For(t => t.Visibility).To(vm => vm.IsLithuanianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var lithuanianCellsLayout = View.FindViewById<FlexboxLayout>(Resource.Id.fbl_lithuania);
            // Tiles are built from the list as it stands at this moment; later changes to it do
            // not rebuild them.
            PopulateCities(ViewModel.LithuaniaCities, lithuanianCellsLayout);
            set.Bind(lithuanianCellsLayout).For(t => t.Visibility).To(vm => vm.IsLithuanianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var lithuanianSectionDivider = View.FindViewById<View>(Resource.Id.v_divider_lt);
            set.Bind(lithuanianSectionDivider).For(t => t.Visibility).To(vm => vm.IsLithuanianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var lithuanianCellsCardView = View.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.cv_lithuania);
            set.Bind(lithuanianCellsCardView).For(t => t.Visibility).To(vm => vm.IsLithuanianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var latvianSectionTitle = View.FindViewById<TextView>(Resource.Id.tv_latvia_header);
            latvianSectionTitle.Text = string.Format(
                "SearchAddressViewModel.CountrySectionTitle".GetTranslated(),
                "SearchAddressViewModel.Latvia".GetTranslated());
            set.Bind(latvianSectionTitle).For(t => t.Visibility).To(vm => vm.IsLatvianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var latvianCellsLayout = View.FindViewById<FlexboxLayout>(Resource.Id.fbl_latvia);
            PopulateCities(ViewModel.LatvianCities, latvianCellsLayout);
            set.Bind(latvianCellsLayout).For(t => t.Visibility).To(vm => vm.IsLatvianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var latvianSectionDivider = View.FindViewById<View>(Resource.Id.v_divider_lv);
            set.Bind(latvianSectionDivider).For(t => t.Visibility).To(vm => vm.IsLatvianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var latvianCellsCardView = View.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.cv_latvia);
            set.Bind(latvianCellsCardView).For(t => t.Visibility).To(vm => vm.IsLatvianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var estonianSectionTitle = View.FindViewById<TextView>(Resource.Id.tv_estonia_header);
            estonianSectionTitle.Text = string.Format(
                "SearchAddressViewModel.CountrySectionTitle".GetTranslated(),
                "SearchAddressViewModel.Estonia".GetTranslated());
            set.Bind(estonianSectionTitle).For(t => t.Visibility).To(vm => vm.IsEstonianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var estonianCellsLayout = View.FindViewById<FlexboxLayout>(Resource.Id.fbl_estonia);
            PopulateCities(ViewModel.EstonianCities, estonianCellsLayout);
            set.Bind(estonianCellsLayout).For(t => t.Visibility).To(vm => vm.IsEstonianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var estonianSectionDivider = View.FindViewById(Resource.Id.v_divider_ee);
            var estonianCellsCardView = View.FindViewById<FrameLayout>(Resource.Id.cv_estonia);
            set.Bind(estonianSectionDivider).For(t => t.Visibility).To(vm => vm.IsEstonianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);
            set.Bind(estonianCellsCardView).For(t => t.Visibility).To(vm => vm.IsEstonianCitiesVisible)
               .WithConversion<BooleanToVisibiltyValueConverter>(false);

            var searchStaticContentScrollView = View.FindViewById<NestedScrollView>(
                Resource.Id.scroll_container_with_suggestions);
            var headerDivider = View.FindViewById<FrameLayout>(Resource.Id.fl_divider_container);

            // Focus changes swap the search bar tint. The clear button appears only if the field
            // gains focus while it already holds text, and is hidden on any loss of focus. The
            // same button's visibility is also bound to IsSearchStarted, so whichever writes last
            // decides.
            searchEditText.FocusChange += (_, e) =>
            {
                if (searchEditText.HasFocus)
                {
                    searchBarColorWrapper.BackgroundTintList = ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor("#E1E1E1"));
                    if (!string.IsNullOrEmpty(searchEditText.Text))
                    {
                        ShowClearButton();
                    }
                }
                else
                {
                    searchBarColorWrapper.BackgroundTintList = ColorStateList.ValueOf(global::Android.Graphics.Color.ParseColor("#FAF9FA"));
                    HideClearButton();
                }
            };

            // The header divider is shown only once the content has scrolled past ScrollDistance.
            // If 54 dp is 162 px, ScrollY 162 keeps it hidden and 163 shows it. Any scroll also
            // hides the keyboard.
            searchStaticContentScrollView.ScrollChange += (object sender, NestedScrollView.ScrollChangeEventArgs e)
                                                          =>
                                                      {
                                                          headerDivider.Alpha = e.ScrollY >
                                                                                DensityHelper.DpToPx(ScrollDistance,
                                                                                    searchStaticContentScrollView
                                                                                       .Context)
                                                                                    ? 1f
                                                                                    : 0f;

                                                          HideKeyboard();
                                                      };

            set.Apply();
        }

        /// <summary>
        /// Fills one country section with tiles. A null or empty list returns at once and leaves
        /// whatever views the layout already holds.
        /// </summary>
        private void PopulateCities(List<SearchCityModel> list, FlexboxLayout flexboxLayout)
        {
            if (list == null || list?.Count == 0)
            {
                return;
            }

            // Clearing first keeps tiles from piling up if this runs again on the same layout.
            flexboxLayout.RemoveAllViews();

            for (int i = 0; i < list.Count; i++)
            {
                var cityCell = CreateCityView(list[i]);
                flexboxLayout.AddView(cityCell);
            }
        }

        /// <summary>
        /// Inflates one city tile, fills icon and name, sizes it for the flexbox and wires its tap
        /// to CityItemSelectedCommand with this city.
        /// </summary>
        private AndroidX.CardView.Widget.CardView CreateCityView(SearchCityModel city)
        {
            // Inflated with no parent, so the width, height and margins are set in code below
            // rather than taken from a container.
            var view = LayoutInflater.From(Context).Inflate(Resource.Layout.cell_city, null);

            //Populating of cell
            var icon = view.FindViewById<Controls.CachedImage>(Resource.Id.image);
            icon.SetImagePath(city.IconName);
            var textName = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.text);
            textName.Text = city.Name;

            var cellView = view.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.cell_city_layout);

            // Width is the precomputed _itemSize in pixels; height is DefaultItemHeight converted
            // from dp.
            FlexboxLayout.LayoutParams layoutParams = new FlexboxLayout.LayoutParams(
                _itemSize,
                DensityHelper.DpToPx(DefaultItemHeight, Context));
            // Top margin is Spacing and right margin is Spacing minus 1, so 8 dp above each tile
            // and 7 dp to its right.
            layoutParams.SetMargins(
                0,
                DensityHelper.DpToPx(Spacing, Context),
                DensityHelper.DpToPx(Spacing - 1, Context),
                0);

            cellView.LayoutParameters = layoutParams;

            // The lambda captures this tile's city, so each tile sends its own model to the
            // command.
            cellView.Click += (s, e) =>
            {
                HideKeyboard();
                ViewModel.CityItemSelectedCommand?.Execute(city);
            };

            return cellView;
        }

        /// <summary>
        /// Tapping the cancel text hides the keyboard first, then runs the view model's back
        /// command.
        /// </summary>
        private void CloseButtonClickEvent(object sender, System.EventArgs e)
        {
            HideKeyboard();
            ViewModel.BackCommand.Execute();
        }

        /// <summary>
        /// Does nothing if the button has not been looked up yet or is already gone, so repeated
        /// focus losses cause no further visibility writes.
        /// </summary>
        private void HideClearButton()
        {
            if (_clearButton == null || _clearButton.Visibility == ViewStates.Gone)
            {
                return;
            }
            _clearButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Mirrors HideClearButton: skips the write when the button is missing or already visible.
        /// </summary>
        private void ShowClearButton()
        {
            if (_clearButton == null || _clearButton.Visibility == ViewStates.Visible)
            {
                return;
            }
            _clearButton.Visibility = ViewStates.Visible;
        }
    }
}
