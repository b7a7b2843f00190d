/*
 * Binds the views of one trip row to a MyTripsItemViewModel: section header text, trip name, start
 * date and total price as one-way text, plus the visibility of the section header and its
 * placeholder card. All bindings are declared in the constructor and take effect together at
 * Apply, following whichever item view model the adapter assigns to the holder.
 */
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Converters;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Converters;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using ListItemViewModel = MelriFen.Core.ViewModels.Profile.MyTrips.MyTripsItemViewModel;

namespace MelriFen.Android.Views.Profile.MyTrips
{
    public class MyTripsListItemViewHolder: MvxRecyclerViewHolder
    {
        public MyTripsListItemViewHolder(global::Android.Views.View itemView, IMvxAndroidBindingContext context)
            : base(itemView, context)
        {
            var set = this.CreateBindingSet<MyTripsListItemViewHolder, ListItemViewModel>();

            var masterHeader= itemView.FindViewById<TextView>(Resource.Id.item_trip_list_section_name);
            set.Bind(masterHeader).For(t => t.Text).To(vm => vm.SectionName).OneWay();
            // The header shows only on the first row of a section; the boolean is turned into a
            // view visibility by the converter.
            set.Bind(masterHeader).For(t => t.Visibility).To(vm => vm.IsFirstInSection).WithConversion<BooleanToVisibiltyValueConverter>();

            var dummyHeader= itemView.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.item_trip_list_section_name_dummy);
            // The placeholder card follows the same flag as the header, so both appear or
            // disappear together.
            set.Bind(dummyHeader).For(t => t.Visibility).To(vm => vm.IsFirstInSection).WithConversion<BooleanToVisibiltyValueConverter>();
          
            var name = itemView.FindViewById<TextView>(Resource.Id.item_trip_name);
            set.Bind(name).For(t => t.Text).To(vm => vm.FullName).OneWay();

            var startDate = itemView.FindViewById<TextView>(Resource.Id.item_trip_start_date);
            set.Bind(startDate).For(t => t.Text).To(vm => vm.StartDateTimeFormatted).OneWay();

            var totalPrice = itemView.FindViewById<TextView>(Resource.Id.item_trip_total_price);
            set.Bind(totalPrice).For(t => t.Text).To(vm => vm.TotalPrice).OneWay();

            // Nothing declared on the set is live until this call.
            set.Apply();
        }

    }
}
