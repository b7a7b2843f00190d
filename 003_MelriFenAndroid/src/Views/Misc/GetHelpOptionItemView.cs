/*
 * A row view for one help option. The view-model constructor inflates the row layout into this
 * ConstraintLayout and fills the title, subtitle and icon, hiding the separator on the last
 * option. The other constructors only call the base, so rows built through them stay empty.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using System;

namespace MelriFen.Android.Views.Misc
{
    public class GetHelpOptionItemView : ConstraintLayout
    {
        public GetHelpOptionItemView(Context context, GetHelpOptionItemViewModel vm) : base(context)
        {
            Initialize(context, vm);
        }

        public GetHelpOptionItemView(Context context) : base(context)
        {
        }

        public GetHelpOptionItemView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public GetHelpOptionItemView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public GetHelpOptionItemView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        /// <summary>
        /// The runtime uses this constructor when it wraps an existing Java object.
        /// </summary>
        protected GetHelpOptionItemView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void Initialize(Context context, GetHelpOptionItemViewModel viewModel)
        {
            // Passing this as root attaches the layout to this view and returns this, so the
            // lookups below search the inflated children.
            var root = global::Android.Views.View.Inflate(context, Resource.Layout.get_help_option_item, this);

            root.FindViewById<global::Android.Widget.TextView>(Resource.Id.title_txt).Text = viewModel.Title;
            root.FindViewById<global::Android.Widget.TextView>(Resource.Id.subtitle_txt).Text = viewModel.SubTitle;

            // The last option has no separator below it. Gone also removes the space the separator
            // would take.
            root.FindViewById<FrameLayout>(Resource.Id.separator_view).Visibility = viewModel.IsLast ? ViewStates.Gone : ViewStates.Visible;

            var iconImageView = root.FindViewById<global::Android.Widget.ImageView>(Resource.Id.icon_img);

            // The icon is looked up by resource name among mipmaps, so viewModel.Icon must be a
            // bare name such as "ic_help". GetIdentifier returns 0 when no mipmap has that name.
            iconImageView.SetImageResource(iconImageView.Context.Resources.GetIdentifier(viewModel.Icon, "mipmap", iconImageView.Context.PackageName));
        }
    }
}
