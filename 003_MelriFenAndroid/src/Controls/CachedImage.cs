using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using FFImageLoading.Cross;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// Cached image view of the app: the image is named by a path (a URL, a file or a resource
    /// name).
    /// </summary>
    public class CachedImage : MvxCachedImageView
    {
        public CachedImage(Context context) : base(context)
        {
        }

        public CachedImage(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// True while a path is set and its image is not in the view yet.
        /// </summary>
        public bool IsLoading => !string.IsNullOrEmpty(ImagePath) && Drawable == null;

        /// <summary>
        /// Raised when an image is put in the view or taken out of it, which is when IsLoading can
        /// change.
        /// </summary>
        public event EventHandler IsLoadingChanged;

        public void SetImagePath(string path)
        {
            ImagePath = path;
        }

        public override void SetImageDrawable(Drawable drawable)
        {
            base.SetImageDrawable(drawable);
            IsLoadingChanged?.Invoke(this, EventArgs.Empty);
        }

        public override void SetImageResource(int resId)
        {
            base.SetImageResource(resId);
            IsLoadingChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
