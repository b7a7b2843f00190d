// Stand-in for the Android host's Mono.Android surface (android.graphics.Bitmap, Bitmap.Config and BitmapFactory):
// the device has no pixels, so a bitmap is its size; a bitmap decoded from a resource (there is no art) keeps the
// resource id and is 1 x 1. The device has no image decoder either, so data that starts as a PNG, JPEG, GIF, WebP
// or BMP file does becomes a 1 x 1 bitmap (as a decoded resource is), and anything else gives null, as
// undecodable data does (decodeByteArray, for the Glide stand-in).
using System;
using System.Linq;
using System.Text;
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
	public class BitmapFactory : Java.Lang.Object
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

		public static Bitmap DecodeByteArray (byte [] data, int offset, int length)
		{
			if (data == null || offset < 0 || length < 12 || offset + length > data.Length)
				return null;
			var head = new ArraySegment<byte> (data, offset, 12).ToArray ();
			bool Starts (params byte [] signature) => head.Take (signature.Length).SequenceEqual (signature);
			var isImage = Starts (0x89, (byte) 'P', (byte) 'N', (byte) 'G')
				|| Starts (0xFF, 0xD8, 0xFF)
				|| Starts (Encoding.ASCII.GetBytes ("GIF8"))
				|| (Starts (Encoding.ASCII.GetBytes ("RIFF")) && Encoding.ASCII.GetString (head, 8, 4) == "WEBP")
				|| Starts ((byte) 'B', (byte) 'M');
			return isImage ? new Bitmap (1, 1, Bitmap.Config.Argb8888) : null;
		}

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
