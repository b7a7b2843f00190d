// Stand-in for FFImageLoading.Cross (FFImageLoading.Cross.MvxCachedImageView): an image view bound by its
// ImagePath. The view keeps the path and the kind of source it names: a URL (http, https) is only kept, as nothing
// is downloaded here; an existing file is a file path; anything else names a compiled resource (its id as
// digits, or a drawable/mipmap name, with or without "res:"), which the view shows. OnFinish tells that loading
// the image has ended (shown, or failed); as nothing is downloaded, a load ends as soon as the path is applied,
// and RaiseFinish is to be called then.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using FFImageLoading.Views;
using FFImageLoading.Work;

namespace FFImageLoading.Cross
{
	[Register ("ffimageloading.cross.MvxCachedImageView")]
	public class MvxCachedImageView : ImageViewAsync
	{
		public MvxCachedImageView (Context context) : base (context) { }
		public MvxCachedImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected MvxCachedImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		string imagePath;

		public string ImagePath {
			get => imagePath;
			set {
				imagePath = value;
				UpdateImage ();
			}
		}

		/// <summary>The kind of source ImagePath names (null: no path).</summary>
		public ImageSource? ImageSource { get; private set; }

		public event EventHandler OnFinish;

		internal void RaiseFinish () => OnFinish?.Invoke (this, EventArgs.Empty);

		void UpdateImage ()
		{
			var path = imagePath;
			if (string.IsNullOrWhiteSpace (path)) {
				ImageSource = null;
				SetImageDrawable (null);
			} else if (path.StartsWith ("http://", StringComparison.OrdinalIgnoreCase) || path.StartsWith ("https://", StringComparison.OrdinalIgnoreCase)) {
				ImageSource = Work.ImageSource.Url;
			} else if (File.Exists (path)) {
				ImageSource = Work.ImageSource.Filepath;
			} else {
				ImageSource = Work.ImageSource.CompiledResource;
				var name = path.StartsWith ("res:", StringComparison.Ordinal) ? path.Substring (4) : path;
				if (!int.TryParse (name, out var id)) {
					name = Path.GetFileNameWithoutExtension (name);
					id = DeviceHost.ResourceId (name, "drawable");
					if (id == 0)
						id = DeviceHost.ResourceId (name, "mipmap");
				}
				SetImageResource (id);
			}
		}
	}
}
