/*
 * Shows feature items of the reservation drawer as a data-bound RecyclerView. The view installs
 * its own adapter when it is inflated from a layout. The adapter creates one holder for each
 * inflated item view, and each holder binds its child views to an
 * AssetDrawerFeaturesItemViewModel. Those bindings cover icons, a label pair in plain and inverted
 * layouts, a colour-tinted label, an option icon and a click command on the card. UpdateItem lets
 * callers have a single row rebound.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color;
using MvvmCross.Plugin.Color.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Map;

namespace MelriFen.Android.Views.Reservation
{
	public class ReservationDrawerFeaturesRecyclerView : MvxRecyclerView
	{
		public ReservationDrawerFeaturesRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// The context is cast to IMvxLayoutInflaterHolder, so inflating this view from a
			// context that does not implement it throws InvalidCastException here.
			Adapter = new ReservationDrawerFeaturesRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder) context));
		}

		public class ReservationDrawerFeaturesRecyclerAdapter : MvxRecyclerAdapter
		{
			public ReservationDrawerFeaturesRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
			{
			}

			public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				// Each holder gets its own binding context, which keeps its bindings apart from
				// other rows while reusing the adapter's layout inflater holder.
				var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
				return new ReservationDrawerFeaturesHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
			}

			/// <summary>
			/// Marks the row at pos as changed so RecyclerView rebinds it. pos is an adapter
			/// position and is not range-checked here.
			/// </summary>
			public void UpdateItem(int pos)
			{
				NotifyItemChanged(pos);
			}
		}

		sealed class ReservationDrawerFeaturesHolder : MvxRecyclerViewHolder
		{
			public ReservationDrawerFeaturesHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
			{
				// Bindings are only collected until Apply at the end of the constructor. Their
				// source is the item view model that MvxRecyclerAdapter sets as this holder's data
				// context.
				var bindingSet = this.CreateBindingSet<ReservationDrawerFeaturesHolder, AssetDrawerFeaturesItemViewModel>();

				var img = itemView.FindViewById<CachedImage>(Resource.Id.icon);
				bindingSet.Bind(img).For(t => t.ImagePath).To(vm => vm.MainIcon);

				var txtFirst = itemView.FindViewById<TextView>(Resource.Id.txtFirst);
				bindingSet.Bind(txtFirst).For(t => t.Text).To(vm => vm.MainLabel).OneWay();
				// txtFirst, txtSecond and secondaryStackInverted pass true as the converter
				// parameter for IsInverted, while txtFirstInverted passes none. The same flag
				// therefore drives these views with different parameters.
				bindingSet.Bind(txtFirst).For(t => t.Visibility).To(vm => vm.IsInverted).WithConversion<BooleanToVisibiltyValueConverter>(true);

				var txtFirstInverted = itemView.FindViewById<LinearLayout>(Resource.Id.txtFirstInverted);
				bindingSet.Bind(txtFirstInverted).For(t => t.Visibility).To(vm => vm.IsInverted).WithConversion<BooleanToVisibiltyValueConverter>();

				var secondaryStackInverted = itemView.FindViewById<LinearLayout>(Resource.Id.secondaryStackInverted);
				bindingSet.Bind(secondaryStackInverted).For(t => t.Visibility).To(vm => vm.IsInverted).WithConversion<BooleanToVisibiltyValueConverter>(true);

				var tvFirstArc = itemView.FindViewById<TextView>(Resource.Id.txtFirstArc);				
				bindingSet.Bind(tvFirstArc).For(t => t.Text).To(vm => vm.MainLabel).OneWay();
				// The arc label's visibility follows MainLabel through ValueToVisibilityConverter,
				// not IsInverted like the labels above.
				bindingSet.Bind(tvFirstArc).For(t => t.Visibility).To(vm => vm.MainLabel).WithConversion<ValueToVisibilityConverter>();
				// TextColorOverride is turned into an Android colour by the MvvmCross colour
				// plugin's RGBA converter.
				bindingSet.Bind(tvFirstArc).For(t => t.BindTextColor()).To(vm => vm.TextColorOverride).WithConversion(new MvxRGBAValueConverter());


				var txtSecond = itemView.FindViewById<TextView>(Resource.Id.txtSecond);
				bindingSet.Bind(txtSecond).For(t => t.Text).To(vm => vm.SecondaryLabel).OneWay();
				bindingSet.Bind(txtSecond).For(t => t.Visibility).To(vm => vm.IsInverted).WithConversion<BooleanToVisibiltyValueConverter>(true);

				var txtSecondInverted = itemView.FindViewById<TextView>(Resource.Id.txtSecondInverted);
				bindingSet.Bind(txtSecondInverted).For(t => t.Text).To(vm => vm.SecondaryLabel).OneWay();
				// The inverted secondary label's visibility depends on SecondaryLabel itself, not
				// on IsInverted.
				bindingSet.Bind(txtSecondInverted).For(t => t.Visibility).To(vm => vm.SecondaryLabel).WithConversion<ValueToVisibilityConverter>();

				var optionIcon = itemView.FindViewById<CachedImage>(Resource.Id.optionIcon);
				// Alpha takes IsClickableIconVisible directly, with no converter.
				bindingSet.Bind(optionIcon).For(t => t.Alpha).To(vm => vm.IsClickableIconVisible);
				bindingSet.Bind(optionIcon).For(t => t.ImagePath).To(vm => vm.ClickableIcon);

				var cardView = itemView.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.cardView);
				bindingSet.Bind(cardView).For(t => t.BindClick()).To(vm => vm.ItemClickCommand);

				// None of the bindings declared above take effect until this call.
				bindingSet.Apply();
			}
		}

	}
}
