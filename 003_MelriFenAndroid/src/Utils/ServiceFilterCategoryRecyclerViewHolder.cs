/*
 * Binds one category row of the service filter: name, name color, a select-or-clear label and
 * command, a clear-all indicator and a nested horizontal list of services. All bindings go into
 * one set that is applied at the end of the constructor. By then the nested list's template and
 * layout manager are set, so its bound items are inflated with the service card layout.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Misc;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Plugin.Color.Platforms.Android.Binding;

namespace MelriFen.Android.Utils;

public class ServiceFilterCategoryRecyclerViewHolder : MvxRecyclerViewHolder
{
    public ServiceFilterCategoryRecyclerViewHolder(View itemView,
        IMvxAndroidBindingContext context) : base(itemView, context)
    {
        var bindingSet = this.CreateBindingSet<ServiceFilterCategoryRecyclerViewHolder, ServiceFilterCategoryItemViewModel>();

        var textViewCategoryName = itemView.FindViewById<TextView>(Resource.Id.category_name);
        bindingSet.Bind(textViewCategoryName)
            .For(t => t.Text)
            .To(vm => vm.CategoryName);

        // Both colors are passed together as the converter parameter; which one is shown depends
        // on IsAnyServiceSelected.
        var colorOrange = itemView.Resources.GetString(Resource.Color.melrifenOrange);
        var colorBlack = itemView.Resources.GetString(Resource.Color.melrifenInk);
        bindingSet.Bind(textViewCategoryName)
            .For(t => t.BindTextColor())
            .To(vm => vm.IsAnyServiceSelected)
            .WithConversion<BoolToColorConverter>((colorOrange, colorBlack));

        var buttonSelectOrClearAllCategories = itemView.FindViewById<TextView>(Resource.Id.select_or_clear_all_categories);
        bindingSet.Bind(buttonSelectOrClearAllCategories)
            .For(t => t.Text)
            .To(vm => vm.SelectOrClearLabel);

        // The same view carries both the label and the click command, so it acts as the
        // select-or-clear button.
        bindingSet.Bind(buttonSelectOrClearAllCategories)
            .For(t => t.BindClick())
            .To(vm => vm.SelectOrClearAllCommand);

        var clearAllIndicator = itemView.FindViewById<ImageView>(Resource.Id.clear_all_indicator);
        bindingSet.Bind(clearAllIndicator)
            .For(t => t.Visibility)
            .To(vm => vm.IsAnyServiceSelected)
            .WithConversion<BooleanToVisibiltyValueConverter>();

        var servicesRecyclerView = itemView.FindViewById<MvxRecyclerView>(Resource.Id.services_recycler_view);

        bindingSet.Bind(servicesRecyclerView)
            .For(t => t.ItemsSource)
            .To(vm => vm.ServiceItems);

        // Taps on a nested service card go to the category's ServiceItemSelectedCommand rather
        // than to the outer list.
        bindingSet.Bind(servicesRecyclerView)
            .For(t => t.ItemClick)
            .To(vm => vm.ServiceItemSelectedCommand);

        servicesRecyclerView.ItemTemplateId = Resource.Layout.service_filter_category_item_recyclerview_item;
        // The final false keeps the nested list in left-to-right order instead of reversing it.
        servicesRecyclerView.SetLayoutManager(new LinearLayoutManager(itemView.Context, LinearLayoutManager.Horizontal, false));

        bindingSet.Apply();
    }
}
