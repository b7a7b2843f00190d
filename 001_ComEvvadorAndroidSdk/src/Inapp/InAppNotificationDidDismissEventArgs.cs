/*
 * Holds the Context, notification and Bundle of an in-app notification dismissal as read-only
 * properties. They keep the order of InAppNotificationDidDismiss's parameters.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Inapp
{

	public class InAppNotificationDidDismissEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Stores the references as given, without checking them.
		/// </summary>
		public InAppNotificationDidDismissEventArgs (global::Android.Content.Context p0, CTInAppNotification p1, global::Android.OS.Bundle p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		global::Android.Content.Context p0;
		public global::Android.Content.Context P0 {
			get { return p0; }
		}

		CTInAppNotification p1;
		public CTInAppNotification P1 {
			get { return p1; }
		}

		global::Android.OS.Bundle p2;
		public global::Android.OS.Bundle P2 {
			get { return p2; }
		}
	}
}
