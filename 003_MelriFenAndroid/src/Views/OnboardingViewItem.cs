/*
 * A single onboarding page. Each constructor inflates the page template into the view and caches
 * the banner image, the two text views and the app's package name. UpdateData then looks up the
 * item's image by name among the package's mipmap resources and sets the header and description
 * texts. UpdateData relies on those cached views, so it can only run after construction.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.Carpool.Onboarding;

namespace MelriFen.Android.Views
{
    public class OnboardingViewItem : ConstraintLayout
    {
        private ImageView _descriptionImage;
        private TextView _header;
        private TextView _description;
        private string _packageName;

        public OnboardingViewItem(Context context)
            : base(context)
        {
            Initialize(context);
        }

        public OnboardingViewItem(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Initialize(context);
        }

        public OnboardingViewItem(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public void UpdateData(OnboardingItemViewModel item)
        {
            // GetIdentifier returns 0 when no mipmap resource has that name.
            var imageResId = Resources.GetIdentifier(item.ImageName, "mipmap", _packageName);

            _descriptionImage.SetImageResource(imageResId);
            _header.Text = item.Header;
            _description.Text = item.Description;
        }

        private void Initialize(Context context)
        {
            // The inflated template is attached to this layout, so the lookups below search inside
            // this view.
            var view = View.Inflate(context, Resource.Layout.view_template_onboarding_item, this);

            _packageName = context.PackageName;
            _descriptionImage = view.FindViewById<ImageView>(Resource.Id.image_banner);
            _header = view.FindViewById<TextView>(Resource.Id.tv_onboarding_large_text);
            _description = view.FindViewById<TextView>(Resource.Id.tv_onboarding_details);
        }
    }
}
