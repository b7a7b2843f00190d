// Stand-in for the Google Play services Base binding (com.google.android.gms.common.api.ApiException,
// ResolvableApiException and CommonStatusCodes): a failed call's status code; a resolvable one would let the user
// fix the cause in a system dialog, which this stand-in does not have, so starting the resolution shows nothing.
using System;
using Android.App;
using Android.Runtime;

namespace Android.Gms.Common.Apis
{
	[Register ("com/google/android/gms/common/api/ApiException", DoNotGenerateAcw = true)]
	public partial class ApiException : Java.Lang.Exception
	{
		public ApiException (int statusCode, string message) : base (statusCode + ": " + message)
		{
			StatusCode = statusCode;
		}

		public int StatusCode { get; }
	}

	[Register ("com/google/android/gms/common/api/ResolvableApiException", DoNotGenerateAcw = true)]
	public partial class ResolvableApiException : ApiException
	{
		public ResolvableApiException (int statusCode, string message) : base (statusCode, message) { }

		/// <summary>The request code of the last resolution started (null: none).</summary>
		public int? ResolutionRequestCode { get; private set; }

		public void StartResolutionForResult (Activity activity, int requestCode) => ResolutionRequestCode = requestCode;
	}

	[Register ("com/google/android/gms/common/api/CommonStatusCodes", DoNotGenerateAcw = true)]
	public partial class CommonStatusCodes : Java.Lang.Object
	{
		public const int ResolutionRequired = 6;
	}
}
