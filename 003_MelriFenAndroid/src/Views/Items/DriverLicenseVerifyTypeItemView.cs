/*
 * Shows one driver-licence verification option as a white rounded card, with a title and an icon
 * taken from the view model. The icon is given by drawable name rather than id, and the name is
 * resolved among the app's drawable resources at runtime.
 */
using Android.Content;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.ItemViewModels;

namespace MelriFen.Android.Views.Items
{
    public class DriverLicenseVerifyTypeItemView : ConstraintLayout
    {
        public DriverLicenseVerifyTypeItemView(Context context, DriverLicenseVerifyTypeItemViewModel viewModel) : base(context)
        {
            Initialize(context, viewModel);
        }

        private void Initialize(Context context, DriverLicenseVerifyTypeItemViewModel viewModel)
        {
            var view = Inflate(context, Resource.Layout.selectable_item_view, this);

            if (view == null) return;
            SetBackgroundResource(Resource.Drawable.white_rounded_corners);
            var titleTextView = view.FindViewById<TextView>(Resource.Id.selectableItem_textViewTitle);
            var iconImageView = view.FindViewById<ImageView>(Resource.Id.selectableItem_image);
            titleTextView.Text = viewModel.Title;
            // GetIdentifier returns 0 when no drawable in this package has the name MainIconPath.
            iconImageView.SetImageResource(context.Resources.GetIdentifier(viewModel.MainIconPath, "drawable", context.PackageName));

        }
    }
}
