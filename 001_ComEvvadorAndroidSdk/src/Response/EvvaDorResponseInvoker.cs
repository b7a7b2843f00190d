/*
 * Concrete wrapper the runtime can instantiate for a Java EvvaDorResponse, since the managed base
 * class is abstract.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Response {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.response']/class[@name='EvvaDorResponse']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/response/EvvaDorResponse", DoNotGenerateAcw=true)]
	internal class EvvaDorResponseInvoker : global::Com.Evvador.Android.Sdk.Response.EvvaDorResponse {

		public EvvaDorResponseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// ThresholdType returns this invoker type, which matches GetType(). Calls made on an
		/// invoker therefore dispatch virtually in Java and reach the Java object's own class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/response/EvvaDorResponse", typeof (EvvaDorResponseInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
