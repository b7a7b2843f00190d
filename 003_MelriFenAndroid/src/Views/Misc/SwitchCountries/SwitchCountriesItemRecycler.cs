/*
 * Shows selectable countries in a recycled list whose rows bind to SwitchCountriesItemViewModel.
 * The recycler installs its own adapter when it is constructed, and the adapter gives each new
 * view holder its own binding context. Each holder waits to bind until a data item is attached;
 * after that, the flag, name, selection mark and footer follow that item.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Misc.SwitchCountry;
using FFImageLoading.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Views.Misc.SwitchCountries
{
    public class SwitchCountriesItemRecycler : MvxRecyclerView
    {
        public SwitchCountriesItemRecycler(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The context is cast to IMvxLayoutInflaterHolder, so this view can only be inflated
            // from a context that implements it; any other context throws InvalidCastException
            // here.
            Adapter = new SwitchCountriesItemRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }
        public class SwitchCountriesItemRecyclerAdapter : MvxRecyclerAdapter
        {
            public SwitchCountriesItemRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // A separate binding context for each holder lets every row keep its own data
                // context while sharing the adapter's inflater.
                var bindingContext = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
                var view = InflateViewForHolder(parent, viewType, bindingContext);
                return new SwitchCountriesItemRecyclerHolder(view, bindingContext);
            }
        }
        public class SwitchCountriesItemRecyclerHolder : MvxRecyclerViewHolder
        {
            public SwitchCountriesItemRecyclerHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                // DelayBind runs the binding setup once the holder receives a data context,
                // because no item is attached yet at construction.
                this.DelayBind(() =>
                {
                    var set = this.CreateBindingSet<SwitchCountriesItemRecyclerHolder, SwitchCountriesItemViewModel>();
                    
                    var flagImage = itemView.FindViewById<MainCachedImage>(Resource.Id.flag_image);
                    set.Bind(flagImage).For(t => t.ImagePath).To(vm => vm.FlagIconName).OneWay();

                    var country = itemView.FindViewById<TextView>(Resource.Id.country_select);
                    set.Bind(country).For(t => t.Text).To(vm => vm.CountryName).OneWay();

                    var selector = itemView.FindViewById<MainCachedImage>(Resource.Id.country_select_indication);
                    set.Bind(selector).For(t => t.Visibility).To(vm => vm.IsChecked).WithConversion<BooleanToVisibiltyValueConverter>(false);

                    var footerLayout = itemView.FindViewById<FrameLayout>(Resource.Id.footer_layout);
                    // The footer's visibility follows IsLast, so it depends on the view model
                    // marking its row as the last one.
                    set.Bind(footerLayout).For(t => t.Visibility).To(vm => vm.IsLast).WithConversion<BooleanToVisibiltyValueConverter>(true);

                    set.Apply();
                });
            }
        }
    }
}
