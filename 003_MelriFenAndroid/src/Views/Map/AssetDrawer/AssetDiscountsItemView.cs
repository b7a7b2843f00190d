/*
 * Displays one discount row in the asset drawer list: an icon, a title, a description, a total
 * price and a divider. Initialize inflates the row layout and caches the child views and the
 * package name. UpdateData copies one AssetDiscountsItemViewModel into those views and can be
 * called again with other data. AssetDiscountsView creates one of these rows per discount.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.Map.AssetDrawer;
using TextView = Android.Widget.TextView;

namespace MelriFen.Android.Views.Map.AssetDrawer
{
    public class AssetDiscountsItemView : ConstraintLayout
    {
        private ImageView _imageView;
        private TextView _title;
        private TextView _description;
        private TextView _price;
        private FrameLayout _divider;
        /// <summary>
        /// Kept from the construction context so that UpdateData can turn icon names into resource
        /// ids without needing a context argument.
        /// </summary>
        private string _packageName;

        public AssetDiscountsItemView(Context context) :
            base(context)
        {
            Initialize(context);
        }

        public AssetDiscountsItemView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize(context);
        }

        public AssetDiscountsItemView(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        public void UpdateData(AssetDiscountsItemViewModel item)
        {
            // item.Icon is a resource name looked up among this package's mipmap resources.
            // GetIdentifier returns 0 when no mipmap has that name.
            _imageView.SetImageResource(Resources.GetIdentifier(item.Icon, "mipmap", _packageName));
            _title.Text = item.Title;
            _description.Text = item.Description;
            _price.Text = item.TotalPrice;
            _divider.Visibility = item.IsLast ? ViewStates.Gone : ViewStates.Visible;
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.assetdiscounts_item, this);
            _packageName = context.PackageName;
            _imageView = view.FindViewById<ImageView>(Resource.Id.assetDiscounts_Item_Image);
            _title = view.FindViewById<TextView>(Resource.Id.assetDiscounts_Item_Title_Label);
            _description = view.FindViewById<TextView>(Resource.Id.assetDiscounts_Item_Description_Label);
            _divider = view.FindViewById<FrameLayout>(Resource.Id.assetDiscounts_Item_Divider);
            _price = view.FindViewById<TextView>(Resource.Id.assetDiscounts_Item_Price);
        }
    }
}
