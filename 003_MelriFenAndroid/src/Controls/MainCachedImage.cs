/*
 * Subclasses FFImageLoading's MvvmCross cached image view, passing both Android constructors
 * straight through and adding a settable LocalPath string.
 */
using Android.Content;
using FFImageLoading;
using FFImageLoading.Cross;
using FFImageLoading.Work;

namespace MelriFen.Android.Controls
{
    public class MainCachedImage : MvxCachedImageView
    {
        public MainCachedImage(Context context)
            : base(context)
        {
        }
        /// <summary>
        /// Layout inflation calls this constructor when the view is declared in XML.
        /// </summary>
        public MainCachedImage(Context context, global::Android.Util.IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public string LocalPath { get; set; }

    }

}
