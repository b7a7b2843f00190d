// Stand-in for the Android host's Mono.Android surface (android.view.Gravity as the GravityFlags enum).
using System;

namespace Android.Views
{
	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0,
		CenterHorizontal = 1,
		Left = 3,
		Right = 5,
		CenterVertical = 16,
		Center = 17,
		Top = 48,
		Bottom = 80,
		FillVertical = 112,
		Fill = 119,
		Start = 8388611,
		End = 8388613,
	}
}
