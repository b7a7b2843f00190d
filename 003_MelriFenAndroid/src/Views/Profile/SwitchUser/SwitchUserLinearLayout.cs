/*
 * Shows switch-user entries in a linear layout, building each item's view through a nested adapter
 * and binding it to a SwitchUserItemViewModel. The layout hands its adapter to the base
 * constructor. The adapter creates one SwitchUserItemView per data item, and that view wires its
 * widgets to the view model's properties and command once, in its constructor.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using FFImageLoading.Cross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;


namespace MelriFen.Android.Views.Profile.SwitchUser
{
    public class SwitchUserLinearLayout : MvxLinearLayout
    {
        /// <summary>
        /// Passing a new adapter to the base constructor makes the layout build its children
        /// through SwitchUserListAdapter instead of a default item view.
        /// </summary>
        public SwitchUserLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs, new SwitchUserListAdapter(context)) { }

        private sealed class SwitchUserListAdapter : MvxAdapterWithChangedEvent
        {
            /// <summary>
            /// Kept because CreateBindableView must give each new item view a Context, and its own
            /// arguments carry none.
            /// </summary>
            private readonly Context _context;

            public SwitchUserListAdapter(Context context) : base(context) => _context = context;

            protected override IMvxListItemView CreateBindableView(object dataContext, ViewGroup parent, int templateId) => new SwitchUserItemView(_context, BindingContext.LayoutInflaterHolder, dataContext, parent, templateId);
        }

        private sealed class SwitchUserItemView : MvxListItemView
        {
            public SwitchUserItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, ViewGroup parent, int templateId) : base(context, layoutInflaterHolder, dataContext, parent, templateId)
            {
                // Each binding below looks up its widget inside Content, the inflated item
                // template. Each id must therefore exist in that template, or FindViewById returns
                // null.
                var set = this.CreateBindingSet<SwitchUserItemView, SwitchUserItemViewModel>();

                // Visibility bindings pass either true or null as the converter parameter. The
                // same source, such as IsLogout here and on the icon and logout text below, gets
                // different parameters, so how the converter treats that parameter decides how
                // these widgets relate.
                set.Bind(this.Content.FindViewById<CardView>(Resource.Id.switchBackground)).For(t => t.Visibility).To(vm => vm.IsLogout).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(this.Content.FindViewById<MvxCachedImageView>(Resource.Id.profilePhoto)).For(t => t.ImagePath).To(vm => vm.ProfilePhotoPath);
                set.Bind(this.Content.FindViewById<MvxCachedImageView>(Resource.Id.profilePhoto)).For(t => t.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(this.Content.FindViewById<TextView>(Resource.Id.name)).For(t => t.Text).To(vm => vm.Name).OneWay();
                set.Bind(this.Content.FindViewById<TextView>(Resource.Id.email)).For(t => t.Text).To(vm => vm.Email).OneWay();
                // Binding the Click event to ItemCommand runs the command when the main container
                // is tapped.
                set.Bind(this.Content.FindViewById<ConstraintLayout>(Resource.Id.clMain)).For("Click").To(vm => vm.ItemCommand).OneWay();
                set.Bind(this.Content.FindViewById<ConstraintLayout>(Resource.Id.clMain)).For(a => a.Alpha).To(vm => vm.PlaceholderAlpha);
                set.Bind(this.Content.FindViewById<MvxCachedImageView>(Resource.Id.checkMark)).For(t => t.Visibility).To(vm => vm.IsSelected).WithConversion<BooleanToVisibiltyValueConverter>(null);
                set.Bind(this.Content.FindViewById<FrameLayout>(Resource.Id.divider)).For(t => t.Visibility).To(vm => vm.IsLast).WithConversion<BooleanToVisibiltyValueConverter>(true);
                set.Bind(this.Content.FindViewById<MvxCachedImageView>(Resource.Id.icon)).For(t => t.Visibility).To(vm => vm.IsLogout).WithConversion<BooleanToVisibiltyValueConverter>(null);
                set.Bind(this.Content.FindViewById<TextView>(Resource.Id.logout)).For(t => t.Visibility).To(vm => vm.IsLogout).WithConversion<BooleanToVisibiltyValueConverter>(null);
                set.Bind(this.Content.FindViewById<TextView>(Resource.Id.logout)).For(t => t.Text).To(vm => vm.LogoutText).OneWay();
                set.Bind(this.Content.FindViewById<ProgressBar>(Resource.Id.loader)).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(null);
                set.Bind(this.Content.FindViewById<FrameLayout>(Resource.Id.illustration)).For(t => t.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(null);
                set.Bind(this.Content.FindViewById<FrameLayout>(Resource.Id.namePlaceholder)).For(t => t.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(null);
                set.Bind(this.Content.FindViewById<FrameLayout>(Resource.Id.textPlaceholder)).For(t => t.Visibility).To(vm => vm.IsPlaceholder).WithConversion<BooleanToVisibiltyValueConverter>(null);

                // Apply activates every binding in the set; without it the widgets never reflect
                // the view model or react to taps.
                set.Apply();
            }
        }
    }
}
