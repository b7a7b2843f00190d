// Stands in for the phone: a finger's tap. The finger goes down and lifts on a view; the touch goes as Android hands
// it on: a parent that intercepts it takes it first; else the view and then each parent in turn is offered the down
// (its touch listener, then its own handling: a clickable view takes it) until one takes it, and that one gets the
// lift, on which a clickable view clicks. A toolbar is tapped on its navigation (up or close) button.
using System;
using System.Collections.Generic;
using Android.Views;

namespace MelriFen.Device
{
    public static class Touch
    {
        /// <summary>Taps the view; true when a view took the touch.</summary>
        public static bool Tap(View view)
        {
            if (view is AndroidX.AppCompat.Widget.Toolbar toolbar)
                return toolbar.PerformNavigationClick();
            var path = new List<View>();
            for (var v = view; v != null; v = v.Parent as View)
                path.Add(v);
            var time = Environment.TickCount64;
            var down = MotionEvent.Obtain(time, time, MotionEventActions.Down, 0, 0, 0);
            var start = 0;
            for (var i = path.Count - 1; i > 0; i--)
                if (path[i] is ViewGroup group && group.OnInterceptTouchEvent(down))
                {
                    start = i;
                    break;
                }
            for (var i = start; i < path.Count; i++)
                if (path[i].DispatchTouchEvent(down))
                {
                    path[i].DispatchTouchEvent(MotionEvent.Obtain(time, Environment.TickCount64, MotionEventActions.Up, 0, 0, 0));
                    return true;
                }
            return false;
        }
    }
}
