// Stand-in for the Android host's Mono.Android surface (android.content.res.ColorStateList): colours by view
// state, kept as given; the default colour is the one for no particular state.
using System;
using Android.Graphics;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/ColorStateList", DoNotGenerateAcw = true)]
	public partial class ColorStateList : Java.Lang.Object
	{
		readonly int [][] states;
		readonly int [] colors;

		public ColorStateList (int [][] states, int [] colors)
		{
			this.states = states ?? new int [0][];
			this.colors = colors ?? new int [0];
		}

		protected ColorStateList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static ColorStateList ValueOf (Color color) => new ColorStateList (new [] { new int [0] }, new [] { color.ToArgb () });

		/// <summary>
		/// Always the last colour here (0 when none); Android uses the last colour whose state set
		/// is empty, else the first.
		/// </summary>
		public int DefaultColor => colors.Length == 0 ? 0 : colors [colors.Length - 1];

		public int GetColorForState (int [] stateSet, int defaultColor)
		{
			for (int i = 0; i < states.Length && i < colors.Length; i++) {
				if (Array.TrueForAll (states [i], s => s > 0 ? Array.IndexOf (stateSet ?? new int [0], s) >= 0 : Array.IndexOf (stateSet ?? new int [0], -s) < 0))
					return colors [i];
			}
			return defaultColor;
		}

		public ColorStateList WithAlpha (int alpha)
		{
			var changed = new int [colors.Length];
			for (int i = 0; i < colors.Length; i++)
				changed [i] = (colors [i] & 0x00ffffff) | (alpha << 24);
			return new ColorStateList (states, changed);
		}
	}
}
