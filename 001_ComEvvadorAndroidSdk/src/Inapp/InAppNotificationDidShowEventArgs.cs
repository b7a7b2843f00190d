/*
 * Holds the notification and Bundle passed when an in-app notification is shown, as read-only P0
 * and P1. The values are stored as given.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Inapp
{

	public class InAppNotificationDidShowEventArgs : global::System.EventArgs
	{
		public InAppNotificationDidShowEventArgs (CTInAppNotification p0, global::Android.OS.Bundle p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		CTInAppNotification p0;
		public CTInAppNotification P0 {
			get { return p0; }
		}

		global::Android.OS.Bundle p1;
		public global::Android.OS.Bundle P1 {
			get { return p1; }
		}
	}
}
