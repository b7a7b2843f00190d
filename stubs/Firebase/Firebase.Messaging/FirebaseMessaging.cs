// Stand-in for the Firebase Cloud Messaging binding (com.google.firebase.messaging.FirebaseMessaging): the
// phone's registration token, handed out through a Play services task. No push service is reached; the token is
// the one the Plugin.Firebase stand-in gives for the same phone.
using System;
using Android.Gms.Tasks;
using Android.Runtime;

namespace Firebase.Messaging
{
	[Register ("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
	public partial class FirebaseMessaging : Java.Lang.Object
	{
		const string Token = "device-stand-in-fcm-token";

		FirebaseMessaging () { }

		public static FirebaseMessaging Instance { get; } = new FirebaseMessaging ();

		public virtual Task GetToken ()
		{
			var source = new TaskCompletionSource ();
			source.SetResult (new Java.Lang.String (Token));
			return source.Task;
		}
	}
}
