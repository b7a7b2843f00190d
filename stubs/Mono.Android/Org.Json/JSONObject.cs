// Stand-in for the Android host's Mono.Android surface (org.json.JSONObject and JSONArray).
using System;
using Android.Runtime;

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public partial class JSONObject : Java.Lang.Object
	{
		/// <summary>
		/// Mono.Android adds public constructors and Put/Get methods; this stub lacks them.
		/// </summary>
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public partial class JSONArray : Java.Lang.Object
	{
		protected JSONArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
