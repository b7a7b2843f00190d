// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.BitmapDescriptor and
// BitmapDescriptorFactory): a marker image, kept as what it was made from (a resource id or a bitmap).
using System;
using Android.Graphics;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/BitmapDescriptor", DoNotGenerateAcw = true)]
	public sealed partial class BitmapDescriptor : Java.Lang.Object
	{
		internal BitmapDescriptor (int resourceId, Bitmap bitmap)
		{
			ResourceId = resourceId;
			Bitmap = bitmap;
		}

		/// <summary>The image resource the descriptor was made from (0 when made from a bitmap).</summary>
		public int ResourceId { get; }

		/// <summary>The bitmap the descriptor was made from (null when made from a resource).</summary>
		public Bitmap Bitmap { get; }

		public override string ToString () =>
			Bitmap != null ? $"bitmap {Bitmap.Width}x{Bitmap.Height}" : Android.App.DeviceHost.ResourceName (ResourceId) ?? ResourceId.ToString ();
	}

	[Register ("com/google/android/gms/maps/model/BitmapDescriptorFactory", DoNotGenerateAcw = true)]
	public sealed partial class BitmapDescriptorFactory : Java.Lang.Object
	{
		public static BitmapDescriptor FromResource (int resourceId) => new BitmapDescriptor (resourceId, null);

		public static BitmapDescriptor FromBitmap (Bitmap image)
		{
			if (image == null)
				throw new Java.Lang.NullPointerException ("image must not be null");
			return new BitmapDescriptor (0, image);
		}
	}
}
