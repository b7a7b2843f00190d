// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.MapView and GoogleMapOptions): a frame that holds one
// GoogleMap (readable as Map once made); GetMapAsync hands it to the callback on the main thread's loop. The
// life-cycle calls the app forwards (OnCreate, OnResume) have nothing to start here.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/MapView", DoNotGenerateAcw = true)]
	public partial class MapView : FrameLayout
	{
		public MapView (Context context) : base (context) { }
		public MapView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public MapView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		public MapView (Context context, GoogleMapOptions options) : base (context)
		{
			Options = options;
		}
		protected MapView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		GoogleMap map;

		/// <summary>The options the view was made with (null: from its layout).</summary>
		public GoogleMapOptions Options { get; }

		/// <summary>The map this view shows (made by OnCreate or GetMapAsync).</summary>
		public GoogleMap Map => map;

		public void OnCreate (Bundle savedInstanceState) => map ??= new GoogleMap (this);

		public void OnResume () { }

		public void GetMapAsync (IOnMapReadyCallback callback)
		{
			map ??= new GoogleMap (this);
			var ready = map;
			DeviceHost.RunOnMainThread (() => callback.OnMapReady (ready));
		}
	}

	[Register ("com/google/android/gms/maps/GoogleMapOptions", DoNotGenerateAcw = true)]
	public sealed partial class GoogleMapOptions : Java.Lang.Object
	{
		public GoogleMapOptions () { }
	}

	[Register ("com/google/android/gms/maps/OnMapReadyCallback", "", "Android.Gms.Maps.IOnMapReadyCallbackInvoker")]
	public partial interface IOnMapReadyCallback : IJavaObject, Java.Interop.IJavaPeerable
	{
		void OnMapReady (GoogleMap googleMap);
	}
}
