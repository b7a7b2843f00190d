// Stand-in for the Android host's Mono.Android surface (android.graphics.BitmapFactory.decodeByteArray): the device
// has no image decoder, so data that starts as a PNG, JPEG, GIF, WebP or BMP file does becomes a 1 x 1 bitmap (as
// a decoded resource is), and anything else gives null, as undecodable data does. Added for the Glide stand-in.
using System;
using System.Linq;
using System.Text;

namespace Android.Graphics
{
	public partial class BitmapFactory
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
			return isImage ? new Bitmap (1, 1, Bitmap.Config.Argb8888) : null;
		}
	}
}
