/*
 * Wraps an existing Java carousel presenter object so managed code can call its methods through
 * JNI. Every call goes through the static _members table. That table finds each Java method by its
 * name plus JNI signature and keeps the resolved method for reuse. Methods that take strings or
 * arrays first create Java local references and pack them into a stack-allocated argument block.
 * They then invoke the Java method and release those references in a finally block. No member
 * creates a presenter, so instances only come from Java handles given to the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Carousel
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/carousel/CarouselPresenter", DoNotGenerateAcw=true)]
	public sealed class CarouselPresenter : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class as resolved by _members, the same lookup that every method call
		/// below relies on.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object the same member table this class uses, so base-class
		/// calls and these wrappers resolve methods against one Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The only usages of this type are when the Android Runtime is enabled.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this wrapper stands for. Both come from _members, not from the wrapped
		/// instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps a handle that already exists. The transfer value decides whether this wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		internal CarouselPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once for the type. The keys used below, such as
		/// "fetchCarousel.(Ljava/lang/String;)V", are the Java method name, a dot, and the JNI
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/carousel/CarouselPresenter", typeof (CarouselPresenter));

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='getCarouselSource' and count(parameter)=0]"
		public unsafe string CarouselSource {
			[global::Android.Runtime.StringDefAttribute (Type = "", Fields = new string[] { "", ""})]
			[Register ("getCarouselSource", "()Ljava/lang/String;", "")]
			get {
				// The signature "()Ljava/lang/String;" means no arguments and a String result,
				// which comes back as a local reference.
				const string __id = "getCarouselSource.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString free the local reference after reading the text.
				// The trailing ! only silences the nullable warning and performs no check.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='detachView' and count(parameter)=0]"
		[Register ("detachView", "()V", "")]
		public unsafe void DetachView ()
		{
			const string __id = "detachView.()V";
			// There are no arguments, so null stands in for the argument block and nothing needs
			// releasing.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='fetchCarousel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fetchCarousel", "(Ljava/lang/String;)V", "")]
		public unsafe void FetchCarousel (string carouselId)
		{
			const string __id = "fetchCarousel.(Ljava/lang/String;)V";
			// The Java string is a local reference. It is freed in finally because local
			// references otherwise live until the native frame ends, and a busy thread could fill
			// the reference table.
			IntPtr native_carouselId = JNIEnv.NewString (carouselId);
			try {
				// stackalloc gives a one-slot block on the stack, which disappears when the method
				// returns. It is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_carouselId);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so the string reference is released on
				// every path.
				JNIEnv.DeleteLocalRef (native_carouselId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='recordActionButtonTappedStats' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("recordActionButtonTappedStats", "(Ljava/lang/String;)V", "")]
		public unsafe void RecordActionButtonTappedStats (string screenId)
		{
			const string __id = "recordActionButtonTappedStats.(Ljava/lang/String;)V";
			// Same pattern as FetchCarousel: one string reference is created, passed and freed in
			// finally.
			IntPtr native_screenId = JNIEnv.NewString (screenId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_screenId);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_screenId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='recordDismissedOrCompletedMetric' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register ("recordDismissedOrCompletedMetric", "(Ljava/lang/String;ZI)V", "")]
		public unsafe void RecordDismissedOrCompletedMetric ([global::Android.Runtime.StringDefAttribute (Type = "", Fields = new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""})] string context, bool isLastScreenViewed, int screensSeen)
		{
			const string __id = "recordDismissedOrCompletedMetric.(Ljava/lang/String;ZI)V";
			// Only the string needs a JNI reference. The bool and the int travel by value inside
			// JniArgumentValue.
			IntPtr native_context = JNIEnv.NewString (context);
			try {
				// The slots follow the signature "(Ljava/lang/String;ZI)V": String, then boolean
				// (Z), then int (I). Reordering them would hand values to the wrong Java
				// parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_context);
				__args [1] = new JniArgumentValue (isLastScreenViewed);
				__args [2] = new JniArgumentValue (screensSeen);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='recordDismissedOrCompletedStats' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("recordDismissedOrCompletedStats", "(Z)V", "")]
		public unsafe void RecordDismissedOrCompletedStats (bool isLastScreenViewed)
		{
			const string __id = "recordDismissedOrCompletedStats.(Z)V";
			// Nothing here creates a JNI reference, so no try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isLastScreenViewed);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='recordOpenMetric' and count(parameter)=0]"
		[Register ("recordOpenMetric", "()V", "")]
		public unsafe void RecordOpenMetric ()
		{
			const string __id = "recordOpenMetric.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='recordPermissionRequestedMetric' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int[]'] and parameter[3][@type='java.lang.String']]"
		[Register ("recordPermissionRequestedMetric", "(Ljava/lang/String;[ILjava/lang/String;)V", "")]
		public unsafe void RecordPermissionRequestedMetric (string permissionType, int[] grantResults, string screenId)
		{
			const string __id = "recordPermissionRequestedMetric.(Ljava/lang/String;[ILjava/lang/String;)V";
			IntPtr native_permissionType = JNIEnv.NewString (permissionType);
			// NewArray copies the managed ints into a new Java int[] held as a local reference.
			IntPtr native_grantResults = JNIEnv.NewArray (grantResults);
			IntPtr native_screenId = JNIEnv.NewString (screenId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_permissionType);
				__args [1] = new JniArgumentValue (native_grantResults);
				__args [2] = new JniArgumentValue (native_screenId);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_permissionType);
				// Only when the caller passed an array is the Java array copied back and freed.
				// CopyArray writes the Java contents into the managed array, so if Java turned {0,
				// -1} into {0, 0}, the caller sees {0, 0}.
				if (grantResults != null) {
					JNIEnv.CopyArray (native_grantResults, grantResults);
					JNIEnv.DeleteLocalRef (native_grantResults);
				}
				JNIEnv.DeleteLocalRef (native_screenId);
				// Keeps the managed array reachable until the copy-back above has finished.
				GC.KeepAlive (grantResults);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='recordScreenSeenStats' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("recordScreenSeenStats", "(Ljava/lang/String;)V", "")]
		public unsafe void RecordScreenSeenStats (string screenId)
		{
			const string __id = "recordScreenSeenStats.(Ljava/lang/String;)V";
			// Same single-string pattern, with the reference freed in finally.
			IntPtr native_screenId = JNIEnv.NewString (screenId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_screenId);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_screenId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='resetPersistedCarousel' and count(parameter)=0]"
		[Register ("resetPersistedCarousel", "()V", "")]
		public unsafe void ResetPersistedCarousel ()
		{
			const string __id = "resetPersistedCarousel.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.carousel']/class[@name='CarouselPresenter']/method[@name='retryFetch' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("retryFetch", "(Ljava/lang/String;)V", "")]
		public unsafe void RetryFetch (string carouselId)
		{
			const string __id = "retryFetch.(Ljava/lang/String;)V";
			// Same signature as FetchCarousel, and only the Java method name in the key tells the
			// two calls apart.
			IntPtr native_carouselId = JNIEnv.NewString (carouselId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_carouselId);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_carouselId);
			}
		}
	}
}
