// Stand-in for the Android host's Mono.Android surface (android.graphics.Bitmap, Bitmap.Config and BitmapFactory):
// the device has no pixels, so a bitmap is its size; a bitmap decoded from a resource (there is no art) keeps the
// resource id and is 1 x 1.
using System;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal Bitmap (int width, int height, Config config)
		{
			Width = width;
			Height = height;
			BitmapConfig = config;
		}

		public int Width { get; }

		public int Height { get; }

		public Config BitmapConfig { get; }

		internal int ResourceId { get; set; }

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			if (width <= 0 || height <= 0)
				throw new Java.Lang.IllegalArgumentException ("width and height must be > 0");
			return new Bitmap (width, height, config);
		}

		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) =>
			new Bitmap (dstWidth, dstHeight, src.BitmapConfig) { ResourceId = src.ResourceId };

		[Register ("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed partial class Config : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			Config (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static Config Alpha8 { get; } = new Config ("ALPHA_8", 0);
			public static Config Rgb565 { get; } = new Config ("RGB_565", 1);
			public static Config Argb8888 { get; } = new Config ("ARGB_8888", 3);

			public override string Name () => name;

			public override int Ordinal () => ordinal;
		}
	}

	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public partial class BitmapFactory : Java.Lang.Object
	{
		public BitmapFactory ()
		{
		}

		protected BitmapFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Bitmap DecodeResource (Content.Res.Resources res, int id) => DecodeResource (res, id, null);

		// Bounds only: the options get the size and no bitmap is made.
		public static Bitmap DecodeResource (Content.Res.Resources res, int id, Options opts)
		{
			if (opts != null) {
				opts.OutWidth = 1;
				opts.OutHeight = 1;
				if (opts.InJustDecodeBounds)
					return null;
			}
			return new Bitmap (1, 1, Bitmap.Config.Argb8888) { ResourceId = id };
		}

		public static Task<Bitmap> DecodeResourceAsync (Content.Res.Resources res, int id) => Task.FromResult (DecodeResource (res, id));

		[Register ("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
		public partial class Options : Java.Lang.Object
		{
			public Options ()
			{
			}

			protected Options (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public bool InJustDecodeBounds { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}
}
