// Stand-in for the Google Play services Auth.Api.Phone binding (com.google.android.gms.auth.api.phone.SmsRetriever
// and SmsRetrieverClient): starting the retriever succeeds (it would then wait five minutes for the app's SMS);
// no SMS reaches this stand-in, so the code is typed in by hand.
using System;
using Android.Content;
using Android.Gms.Tasks;
using Android.Runtime;

namespace Android.Gms.Auth.Api.Phone
{
	[Register ("com/google/android/gms/auth/api/phone/SmsRetriever", DoNotGenerateAcw = true)]
	public sealed partial class SmsRetriever : Java.Lang.Object
	{
		public static SmsRetrieverClient GetClient (Context context) => new SmsRetrieverClient (context);
	}

	[Register ("com/google/android/gms/auth/api/phone/SmsRetrieverClient", DoNotGenerateAcw = true)]
	public partial class SmsRetrieverClient : Java.Lang.Object
	{
		internal SmsRetrieverClient (Context context) { }

		public virtual Task StartSmsRetriever ()
		{
			var source = new TaskCompletionSource ();
			source.SetResult (null);
			return source.Task;
		}
	}
}
