// Stand-in for the Android host's Mono.Android surface (android.graphics.BitmapFactory): decoding image data.
// The stand-in has no image decoder: data that starts as a PNG, JPEG, GIF, WebP or BMP file does becomes a
// blank bitmap; anything else gives null, as undecodable data does. Added for the Glide stand-in.
using System;
using System.Linq;
using System.Text;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public partial class BitmapFactory : Java.Lang.Object
	{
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
			return isImage ? new Bitmap (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) : null;
		}
	}
}
