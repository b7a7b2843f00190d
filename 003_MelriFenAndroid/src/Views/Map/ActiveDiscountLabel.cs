/*
 * Builds, in code, a full-width clickable bar meant to sit at the bottom of a CoordinatorLayout.
 * The bar holds a single-line centered white label and a small white right-pointing arrow at its
 * right edge. It starts hidden, and SetText only replaces the label text, so callers must set
 * Visibility themselves.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;
using Java.Lang;
using Java.Util;
using CoordinatorLayout = AndroidX.CoordinatorLayout.Widget.CoordinatorLayout;
using R = Android.Resource;

namespace MelriFen.Android.Views.Map
{
    public class ActiveDiscountLabel : ConstraintLayout
    {
        private TextView _label;

        public ActiveDiscountLabel(Context context) : base(context)
        {
            Initialize();
        }

        public ActiveDiscountLabel(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        private void Initialize()
        {
            // These are CoordinatorLayout parameters, so the bottom gravity only applies when the
            // parent is a CoordinatorLayout.
            var layoutParams = new CoordinatorLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent)
            {
                Gravity = (int)GravityFlags.Bottom
            };
            LayoutParameters = layoutParams;
            
            // The color resource is read as a string and parsed, so it must hold a string that
            // ParseColor accepts, or it throws.
            SetBackgroundColor(Color.ParseColor(Resources.GetString(Resource.Color.cb_blue)));
            Clickable = true;
            
            var imageView = new ImageView(Context);
            // The view needs a generated id because the label constrains its right edge to this
            // arrow by id.
            imageView.Id = GenerateViewId();
            imageView.SetBackgroundResource(Resource.Drawable.ic_arrow_right);
            imageView.BackgroundTintList = ColorStateList.ValueOf(Color.ParseColor(Resources.GetString(Resource.Color.cb_white)));
        
            var imageLayoutParams = new ConstraintLayout.LayoutParams(DensityHelper.DpToPx(16, Context), DensityHelper.DpToPx(16, Context));
            imageLayoutParams.TopToTop = imageLayoutParams.BottomToBottom = imageLayoutParams.RightToRight = LayoutParams.ParentId;
            imageLayoutParams.RightMargin = DensityHelper.DpToPx(14, Context);
            imageView.LayoutParameters = imageLayoutParams;
            AddView(imageView);

            _label = new TextView(Context);
            // Width 0 means match constraints: the label spans from 14dp past the parent's left
            // edge to 4dp before the arrow.
            var labelLayoutParams = new LayoutParams(0, LayoutParams.WrapContent);
            labelLayoutParams.TopToTop = labelLayoutParams.BottomToBottom = labelLayoutParams.LeftToLeft = LayoutParams.ParentId;
            labelLayoutParams.RightToLeft = imageView.Id;
            labelLayoutParams.LeftMargin = DensityHelper.DpToPx(14, Context);
            labelLayoutParams.RightMargin = DensityHelper.DpToPx(4, Context);
            labelLayoutParams.TopMargin = labelLayoutParams.BottomMargin = DensityHelper.DpToPx(6, Context);
            
            _label.LayoutParameters = labelLayoutParams;
            _label.TextAlignment = TextAlignment.Center;
            _label.SetTextColor(Color.ParseColor(Resources.GetString(Resource.Color.cb_white)));
            _label.SetTextSize(ComplexUnitType.Sp, 13f);
            _label.SetMaxLines(1);
            // With one line and an end ellipsis, long text is cut off with "…" rather than running
            // under the arrow.
            _label.Ellipsize = TextUtils.TruncateAt.End;
            
            AddView(_label);
            
            Visibility = ViewStates.Gone;
        }

        public void SetText(string text)
        {
            _label.Text = text;
        }
    }
}
