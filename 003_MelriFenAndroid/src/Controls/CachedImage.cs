using Android.Content;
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

        public void SetImagePath(string path)
        {
            ImagePath = path;
        }
    }
}
