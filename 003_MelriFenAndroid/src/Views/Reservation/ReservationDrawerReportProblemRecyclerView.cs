/*
 * Lists report-a-problem options in the reservation drawer as a data-bound RecyclerView. The view
 * installs its own adapter, and the adapter creates a holder with a fresh binding context for each
 * inflated item view. Each holder binds an icon, a title, a separator and a row click command to a
 * ReservationReportProblemItem.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Reservation;

namespace MelriFen.Android.Views.Reservation
{
	public class ReservationDrawerReportProblemRecyclerView : MvxRecyclerView
	{
		public ReservationDrawerReportProblemRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// Casting the context to IMvxLayoutInflaterHolder throws InvalidCastException if the
			// hosting context does not implement it.
			Adapter = new ReservationDrawerReportProblemAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder) context));
		}

		public class ReservationDrawerReportProblemAdapter : MvxRecyclerAdapter
		{
			public ReservationDrawerReportProblemAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
			{
			}

			public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
			{
				// A separate binding context per holder keeps each row's bindings independent
				// while sharing the adapter's inflater holder.
				var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
				return new ReservationDrawerReportProblemHolder(InflateViewForHolder(parent, viewType, bindingContext), bindingContext);
			}
		}

		sealed class ReservationDrawerReportProblemHolder : MvxRecyclerViewHolder
		{
			public ReservationDrawerReportProblemHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
			{
				// Bindings declared below are held until Apply; their source is the item that the
				// adapter assigns to this holder.
				var bindingSet = this.CreateBindingSet<ReservationDrawerReportProblemHolder, ReservationReportProblemItem>();

				var img = itemView.FindViewById<CachedImage>(Resource.Id.reportProblemIcon);
				bindingSet.Bind(img).For(t => t.ImagePath).To(vm => vm.IconName);

				var txtFirst = itemView.FindViewById<TextView>(Resource.Id.reportProblemTitle);
				bindingSet.Bind(txtFirst).For(t => t.Text).To(vm => vm.Title);

				var frameLayoutSeparator = itemView.FindViewById<FrameLayout>(Resource.Id.reportProblemSeparator);
				// The separator's visibility comes from IsLast, with true passed as the converter
				// parameter.
				bindingSet.Bind(frameLayoutSeparator).For(t => t.Visibility).To(vm => vm.IsLast).WithConversion<BooleanToVisibiltyValueConverter>(true);

				var constraintLayoutReportProblem = itemView.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.constraintLayoutReportProblem);
				// A tap anywhere on the row's constraint layout runs that item's ItemCommand.
				bindingSet.Bind(constraintLayoutReportProblem).For(t => t.BindClick()).To(vm => vm.ItemCommand);

				// Without this call none of the bindings above are active.
				bindingSet.Apply();
			}
		}
	}
}
