// Stand-in for the Android host's Mono.Android surface (android.view.GestureDetector, its listener and
// SimpleOnGestureListener): reads touch events into gestures. A press and release at one spot is a single tap;
// a release away from the press is a fling, with the speed the two events give.
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/GestureDetector", DoNotGenerateAcw = true)]
	public partial class GestureDetector : Java.Lang.Object
	{
		const float TouchSlop = 8f;

		readonly IOnGestureListener listener;
		MotionEvent down;

		public GestureDetector (Context context, IOnGestureListener listener)
		{
			this.listener = listener ?? throw new Java.Lang.NullPointerException ("OnGestureListener must not be null");
		}

		protected GestureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool OnTouchEvent (MotionEvent ev)
		{
			switch (ev.ActionMasked) {
			case MotionEventActions.Down:
				down = ev;
				return listener.OnDown (ev);
			case MotionEventActions.Up:
				if (down == null)
					return false;
				var start = down;
				down = null;
				float dx = ev.GetX () - start.GetX (), dy = ev.GetY () - start.GetY ();
				if (Math.Abs (dx) <= TouchSlop && Math.Abs (dy) <= TouchSlop)
					return listener.OnSingleTapUp (ev);
				// Every release past the slop flings here, with no minimum velocity, which Android
				// requires.
				float seconds = Math.Max (1, ev.EventTime - start.EventTime) / 1000f;
				return listener.OnFling (start, ev, dx / seconds, dy / seconds);
			// Moves fall here, so OnScroll, OnShowPress and OnLongPress are never called in this
			// stub, unlike Android.
			default:
				return false;
			}
		}

		[Register ("android/view/GestureDetector$OnGestureListener", "", "Android.Views.GestureDetector/IOnGestureListenerInvoker")]
		public partial interface IOnGestureListener : IJavaObject, IJavaPeerable
		{
			bool OnDown (MotionEvent e);
			bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
			void OnLongPress (MotionEvent e);
			bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
			void OnShowPress (MotionEvent e);
			bool OnSingleTapUp (MotionEvent e);
		}

		[Register ("android/view/GestureDetector$SimpleOnGestureListener", DoNotGenerateAcw = true)]
		public partial class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener
		{
			public SimpleOnGestureListener ()
			{
			}

			protected SimpleOnGestureListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

			public virtual bool OnDown (MotionEvent e) => false;
			public virtual bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;
			public virtual void OnLongPress (MotionEvent e) { }
			public virtual bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
			public virtual void OnShowPress (MotionEvent e) { }
			public virtual bool OnSingleTapUp (MotionEvent e) => false;
		}
	}
}
