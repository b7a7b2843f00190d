// Stand-in for FFImageLoading's Android platform part (FFImageLoading.Views.ImageViewAsync): the image view the
// library loads into, a plain host ImageView here.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace FFImageLoading.Views
{
	[Register ("ffimageloading.views.ImageViewAsync")]
	public partial class ImageViewAsync : ImageView
	{
		public ImageViewAsync (Context context) : base (context) { }
		public ImageViewAsync (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageViewAsync (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected ImageViewAsync (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
