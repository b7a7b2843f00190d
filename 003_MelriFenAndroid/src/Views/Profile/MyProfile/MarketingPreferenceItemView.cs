/*
 * Builds one row of the marketing preferences list in code for a single option view model. The
 * constructor sets DataContext before inflating, so the bindings built in Initialize resolve at
 * once. They bind the title, icon, switch state and bottom divider.
 */
using Android.Widget;
using AndroidX.AppCompat.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    public class MarketingPreferenceItemView : MvxConstraintLayout
    {
        public MarketingPreferenceItemView(global::Android.Content.Context context, MarketingPreferenceItemViewModel vm)
            : base(context, null)
        {
            // This assignment must come before Initialize; otherwise the bindings applied there
            // would start with no source.
            DataContext = vm;
            Initialize(context);
        }

        private void Initialize(global::Android.Content.Context context)
        {
            // Passing this as the root attaches the inflated layout inside this layout, so the
            // lookups below search the row's own children.
            var view = Inflate(context, Resource.Layout.view_marketing_preference_item, this);

            var set = this.CreateBindingSet<MarketingPreferenceItemView, MarketingPreferenceItemViewModel>();

            set.Bind(view.FindViewById<TextView>(Resource.Id.titleText))
                .For(t => t.Text).To(vm => vm.TranslatedTitle);

            set.Bind(view.FindViewById<CachedImage>(Resource.Id.optionIcon))
                .For(t => t.ImagePath).To(vm => vm.Icon);

            // The switch's Checked state is bound to IsChecked, so toggling it is meant to update
            // the option's view model.
            set.Bind(view.FindViewById<SwitchCompat>(Resource.Id.checkbox))
                .For(t => t.Checked).To(vm => vm.IsChecked);

            // The converter gets true as its parameter, which changes how IsLast maps to the
            // divider's visibility compared with the parameterless use of the same converter.
            set.Bind(view.FindViewById(Resource.Id.bottomDivider))
                .For(t => t.Visibility).To(vm => vm.IsLast)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            set.Apply();
        }
    }
}
