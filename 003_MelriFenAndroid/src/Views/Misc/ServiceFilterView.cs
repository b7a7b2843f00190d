/*
 * Shows a filter screen as a fragment that slides in from the bottom, with a category list, a
 * reset control, an activation button and a wrapping row of toggle chips. SetBindings wires every
 * view once the layout exists, and a view-model PropertyChanged handler rebuilds the list and
 * chips as data changes. While the view model reports IsLoading, only the progress indicator is
 * visible and the chips wait. When loading ends, the chips are rebuilt and the scroll content is
 * shown. The handler is removed in OnDestroyView so the view model stops driving a view that no
 * longer exists.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using AndroidX.Core.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc;
using Android.Widget;
using Android.Flexbox;
using MelriFen.Api.Models;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MelriFen.Core.ViewModels;
using System.Linq;

namespace MelriFen.Android.Views.Misc
{
	[MvxFragmentPresentation(
	FragmentContentId = global::Android.Resource.Id.Content,
	AddToBackStack = true,
	EnterAnimation = Resource.Animation.view_stay,
	ExitAnimation = Resource.Animation.slide_from_bottom,
	PopEnterAnimation = Resource.Animation.view_stay,
	PopExitAnimation = Resource.Animation.slide_to_bottom)]
	public class ServiceFilterView : BaseFragment<AssetFilterViewModel>
	{
		/// <summary>
		/// Sums to 144. The divider is shown once the scroll offset passes this value.
		/// </summary>
		const float TitleSpaceHeight = 24f + 52f + 40f + 28f;

		ProgressBar _activityIndicator;
		NestedScrollView _scrollView;
		/// <summary>
		/// Kept in a field so OnDestroyView can unsubscribe the same delegate that SetBindings
		/// added.
		/// </summary>
		System.ComponentModel.PropertyChangedEventHandler _propertyChangedHandler;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			// The inflated view is not attached to a parent. The fragment presentation places it
			// in the content container.
			return this.BindingInflate(Resource.Layout.fragment_services_filter, null);
		}

		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<ServiceFilterView, AssetFilterViewModel>();

			var serviceFilterCategoryRecyclerView = View.FindViewById<MvxRecyclerView>(Resource.Id.serviceFilterCategoryRecyclerView);
			serviceFilterCategoryRecyclerView.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(Activity));
			// Only categories with at least one service are listed. Where is lazy, so the filter
			// runs whenever the adapter enumerates it.
			serviceFilterCategoryRecyclerView.ItemsSource = ViewModel.CategoryItems.Where(x => x.ServiceItems.Count > 0);
			serviceFilterCategoryRecyclerView.ItemTemplateId = Resource.Layout.item_service_cell;

			var infoLabel = View.FindViewById<TextView>(Resource.Id.noServicesxFoundLabel);
			set.Bind(infoLabel).For(t => t.Text).ToFlyLocalizationId("NoServicesFoundForFilter");
			// Visibility follows IsAnyServicesAvailable through the converter with parameter true.
			set.Bind(infoLabel).For(t => t.Visibility).To(vm => vm.IsAnyServicesAvailable).WithConversion<BooleanToVisibiltyValueConverter>(true);


			var serviceFilterLabel = View.FindViewById<TextView>(Resource.Id.serviceFilterLabel);
			set.Bind(serviceFilterLabel).For(t => t.Text).ToFlyLocalizationId("FilterCars");

			var serviceFilterButtonLabel = View.FindViewById<TextView>(Resource.Id.serviceFilterButtonLabel);
			set.Bind(serviceFilterButtonLabel).For(t => t.Text).To(vm => vm.FilteredAssetsCount);

			var backButton = View.FindViewById<ImageButton>(Resource.Id.backButton);
			set.Bind(backButton).For(t => t.BindClick()).To(vm => vm.BackCommand);

			var serviceFilterActivationLabel = View.FindViewById<TextView>(Resource.Id.serviceFilterActivationLabel);
			set.Bind(serviceFilterActivationLabel).For(t => t.Text).ToFlyLocalizationId("ActivateFilter");

			var serviceFilterClearText = View.FindViewById<TextView>(Resource.Id.serviceFilterClearText);
			set.Bind(serviceFilterClearText).For(t => t.Text).ToFlyLocalizationId("ResetFilters");
			var divider = View.FindViewById<FrameLayout>(Resource.Id.divider);

			// Gives press feedback by hand: Down dims the text to 0.6 alpha, and Up restores it
			// and runs ClearFilterCommand if one is set.
			serviceFilterClearText.Touch += (object view, View.TouchEventArgs evt) =>
			{
				if (evt.Event.Action == MotionEventActions.Down)
				{
					serviceFilterClearText.Alpha = 0.6f;
				}

				if (evt.Event.Action == MotionEventActions.Up)
				{
					serviceFilterClearText.Alpha = 1f;
					ViewModel.ClearFilterCommand?.Execute();
				}
			};

			var serviceFilterActivationButton = View.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.serviceFilterActivationButton);
			set.Bind(serviceFilterActivationButton).For(t => t.BindClick()).To(vm => vm.ActivateFilterCommand);
			_activityIndicator = View.FindViewById<ProgressBar>(Resource.Id.activityIndicator);
			_scrollView = View.FindViewById<NestedScrollView>(Resource.Id.scrollView);

			_scrollView.ScrollChange += (sender, e) =>
			{
				// Divider shows only while the header area is scrolled out of view.
				divider.Visibility = e.ScrollY > TitleSpaceHeight ? ViewStates.Visible : ViewStates.Gone;
			};

			// If data is already loaded, the chips are built now. Otherwise the IsLoading change
			// notification builds them later.
			if (!ViewModel.IsLoading)
			{
				PopulateChipsContainer();
				UpdateViewsVisibility();
			}

			_propertyChangedHandler = (sender, e) =>
			{
				if (e.PropertyName == nameof(ViewModel.FilteredServiceItems))
				{
					// A new filtered sequence is assigned so the adapter rebinds to the current
					// categories.
					serviceFilterCategoryRecyclerView.ItemsSource = ViewModel.CategoryItems.Where(x => x.ServiceItems.Count > 0);
				}

				// Chip updates are ignored during loading, because the IsLoading notification
				// rebuilds the chips anyway.
				if (e.PropertyName == nameof(ViewModel.ServiceFilterChips) && !ViewModel.IsLoading)
				{
					PopulateChipsContainer();
				}

				if (e.PropertyName == nameof(ViewModel.IsLoading))
				{
					// Runs on every IsLoading change, in both directions.
					PopulateChipsContainer();
					UpdateViewsVisibility();
				}
			};
			ViewModel.PropertyChanged += _propertyChangedHandler;

			set.Apply();
		}

		public override void OnDestroyView()
		{
			if (_propertyChangedHandler != null)
			{
				ViewModel.PropertyChanged -= _propertyChangedHandler;
				_propertyChangedHandler = null;
			}
			base.OnDestroyView();
		}

		/// <summary>
		/// Loading and content are exclusive: one is Visible, the other Gone.
		/// </summary>
		void UpdateViewsVisibility()
		{
			_activityIndicator.Visibility = ViewModel.IsLoading ? ViewStates.Visible : ViewStates.Gone;
			_scrollView.Visibility = ViewModel.IsLoading ? ViewStates.Gone : ViewStates.Visible;
		}

		/// <summary>
		/// Discards all previous chip views and rebuilds them from ServiceFilterChips. Each chip's
		/// click handler captures its own chip model, so each rebuild produces fresh handlers.
		/// </summary>
		void PopulateChipsContainer()
		{
			var chipsContainerLayout = View.FindViewById<LinearLayout>(Resource.Id.chipsContainerLayout);
			chipsContainerLayout.RemoveAllViews();

			var chipsContainer = new FlexboxLayout(this.Context);
			chipsContainer.FlexWrap = FlexWrap.Wrap;
			chipsContainer.SetPadding(DensityHelper.DpToPx(24, this.Context), 0, DensityHelper.DpToPx(16, this.Context), 0);

			foreach (var serviceFilterChip in ViewModel.ServiceFilterChips)
			{
				var chipView = new TextView(this.Context);
				// The label key is "AssetFilterViewModel." plus the chip's ServiceFilterChip
				// value, passed through the translation extension.
				chipView.Text = ($"AssetFilterViewModel.{serviceFilterChip.ServiceFilterChip}").GetTranslated();
				chipView.TextSize = 15f;
				chipView.Gravity = GravityFlags.CenterVertical;
				chipView.SetMaxLines(1);
				chipView.SetPadding(DensityHelper.DpToPx(16, this.Context), 0, DensityHelper.DpToPx(16, this.Context), 0);
				chipView.Clickable = true;

				// Chips are 32dp tall and as wide as their text. The top and right margins of 8dp
				// space them apart when the row wraps.
				var buttonLayoutParams = new FlexboxLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, DensityHelper.DpToPx(32, this.Context));
				buttonLayoutParams.SetMargins(0, DensityHelper.DpToPx(8, this.Context), DensityHelper.DpToPx(8, this.Context), 0);
				chipView.LayoutParameters = buttonLayoutParams;

				chipView.Click += (_, __) =>
				{
					// The command runs first, so the recolor below reads IsChecked after the
					// command has had the chance to change it.
					ViewModel.ServiceFilterChipSelectedCommand.Execute(serviceFilterChip);
					ChangeChipColor(chipView, serviceFilterChip.IsChecked);
				};

				ChangeChipColor(chipView, serviceFilterChip.IsChecked);
				chipsContainer.AddView(chipView);
			}

			chipsContainerLayout.AddView(chipsContainer);
		}

		void ChangeChipColor(TextView chipView, bool isChecked)
		{
			chipView.Background = Context.GetDrawable(isChecked ?
			Resource.Drawable.service_filter_chip_selected
			: Resource.Drawable.service_filter_chip_unselected);

			// The colour resource is read as a string and parsed, so it must hold a colour string
			// that Color.ParseColor accepts.
			chipView.SetTextColor(Color.ParseColor(Resources.GetString(isChecked ? Resource.Color.main_white : Resource.Color.main_black)));
		}
	}
}
