// Stand-in for the Android host's Mono.Android surface (android.view.MotionEvent and its actions): a touch
// event the device makes with Obtain and hands to a view's DispatchTouchEvent.
using System;
using Android.Runtime;

namespace Android.Views
{
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
		Outside = 4,
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed partial class MotionEvent : Java.Lang.Object
	{
		internal MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		MotionEvent ()
		{
		}

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
			new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y };

		float x, y;

		public MotionEventActions Action { get; private set; }

		public MotionEventActions ActionMasked => (MotionEventActions) ((int) Action & 0xff);

		public long DownTime { get; private set; }

		public long EventTime { get; private set; }

		public float GetX () => x;

		public float GetY () => y;

		public float RawX => x;

		public float RawY => y;

		public void Recycle ()
		{
		}
	}
}
