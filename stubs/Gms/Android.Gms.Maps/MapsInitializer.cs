// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.MapsInitializer, its Renderer
// enum and OnMapsSdkInitializedCallback): initializing always succeeds, and the callback hears, on the main
// thread's loop, that the renderer asked for is the one in use.
using System;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/MapsInitializer", DoNotGenerateAcw = true)]
	public sealed partial class MapsInitializer : Java.Lang.Object
	{
		/// <summary>Returns ConnectionResult.SUCCESS (0).</summary>
		public static int Initialize (Context context, Renderer preferredRenderer, IOnMapsSdkInitializedCallback callback)
		{
			if (context == null)
				throw new Java.Lang.NullPointerException ("Context is null");
			var renderer = preferredRenderer ?? Renderer.Latest;
			if (callback != null)
				DeviceHost.RunOnMainThread (() => callback.OnMapsSdkInitialized (renderer));
			return 0;
		}

		[Register ("com/google/android/gms/maps/MapsInitializer$Renderer", DoNotGenerateAcw = true)]
		public sealed partial class Renderer : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			Renderer (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static Renderer Legacy { get; } = new Renderer ("LEGACY", 0);
			public static Renderer Latest { get; } = new Renderer ("LATEST", 1);

			public override string Name () => name;

			public override int Ordinal () => ordinal;

			public override string ToString () => name;
		}
	}

	[Register ("com/google/android/gms/maps/OnMapsSdkInitializedCallback", "", "Android.Gms.Maps.IOnMapsSdkInitializedCallbackInvoker")]
	public partial interface IOnMapsSdkInitializedCallback : IJavaObject, Java.Interop.IJavaPeerable
	{
		void OnMapsSdkInitialized (MapsInitializer.Renderer renderer);
	}
}
