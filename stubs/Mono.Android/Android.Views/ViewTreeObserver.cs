// Stand-in for the Android host's Mono.Android surface (android.view.ViewTreeObserver): keeps the global
// layout listeners of a view tree; the device calls DispatchOnGlobalLayout after it has changed the tree.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
	public sealed partial class ViewTreeObserver : Java.Lang.Object
	{
		readonly List<IOnGlobalLayoutListener> globalLayoutListeners = new List<IOnGlobalLayoutListener> ();

		internal ViewTreeObserver ()
		{
		}

		public bool IsAlive { get; private set; } = true;

		public void AddOnGlobalLayoutListener (IOnGlobalLayoutListener listener)
		{
			// Adding goes ahead even after Merge has marked this observer dead, where Android
			// throws IllegalStateException.
			if (listener != null)
				globalLayoutListeners.Add (listener);
		}

		public void RemoveOnGlobalLayoutListener (IOnGlobalLayoutListener victim)
		{
			globalLayoutListeners.Remove (victim);
		}

		public void DispatchOnGlobalLayout ()
		{
			foreach (var listener in globalLayoutListeners.ToArray ())
				listener.OnGlobalLayout ();
		}

		internal void Merge (ViewTreeObserver observer)
		{
			globalLayoutListeners.AddRange (observer.globalLayoutListeners);
			observer.globalLayoutListeners.Clear ();
			observer.IsAlive = false;
		}

		[Register ("android/view/ViewTreeObserver$OnGlobalLayoutListener", "", "Android.Views.ViewTreeObserver/IOnGlobalLayoutListenerInvoker")]
		public partial interface IOnGlobalLayoutListener : IJavaObject, IJavaPeerable
		{
			void OnGlobalLayout ();
		}
	}
}
