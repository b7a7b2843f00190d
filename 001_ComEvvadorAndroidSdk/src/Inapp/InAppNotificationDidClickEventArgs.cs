/*
 * Holds the notification, Bundle and string dictionary of an in-app notification click as
 * read-only properties. They keep the order of InAppNotificationDidClick's parameters and the same
 * P0–P2 names.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Inapp
{

	public class InAppNotificationDidClickEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Stores the three references as given; null is not rejected.
		/// </summary>
		public InAppNotificationDidClickEventArgs (CTInAppNotification p0, global::Android.OS.Bundle p1, global::System.Collections.Generic.IDictionary<string, string> p2)
		{
			this.p0 = p0;
			this.p1 = p1;
			this.p2 = p2;
		}

		CTInAppNotification p0;
		public CTInAppNotification P0 {
			get { return p0; }
		}

		global::Android.OS.Bundle p1;
		public global::Android.OS.Bundle P1 {
			get { return p1; }
		}

		global::System.Collections.Generic.IDictionary<string, string> p2;
		public global::System.Collections.Generic.IDictionary<string, string> P2 {
			get { return p2; }
		}
	}
}
