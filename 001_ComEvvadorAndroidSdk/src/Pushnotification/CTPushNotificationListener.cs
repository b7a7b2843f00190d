/*
 * Connects a Java listener for clicked-notification payloads with .NET in both directions. The
 * interface declares one callback that takes a string-keyed dictionary. The invoker wraps a Java
 * object that implements the listener: managed calls become JNI calls on that object, and its
 * static native handler routes Java calls into a managed implementation. The implementor is a
 * Java-visible object that turns each callback into an EventHandler call carrying the payload. The
 * invoker looks up its class reference once in the constructor and its method ID lazily on first
 * call, and Dispose releases the class reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Pushnotification;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Pushnotification {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/interface[@name='CTPushNotificationListener']"
	[Register ("com/evvador/android/sdk/pushnotification/CTPushNotificationListener", "", "Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerInvoker")]
	public interface ICTPushNotificationListener : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/interface[@name='CTPushNotificationListener']/method[@name='onNotificationClickedPayloadReceived' and count(parameter)=1 and parameter[1][@type='java.util.HashMap']]"
		[Register ("onNotificationClickedPayloadReceived", "(Ljava/util/HashMap;)V", "GetOnNotificationClickedPayloadReceived_Ljava_util_HashMap_Handler:Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListenerInvoker, EvvaDor.Bindings.Android")]
		void OnNotificationClickedPayloadReceived (global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0);
	}

	[global::Android.Runtime.Register ("com/evvador/android/sdk/pushnotification/CTPushNotificationListener", DoNotGenerateAcw=true)]
	internal class ICTPushNotificationListenerInvoker : global::Java.Lang.Object, ICTPushNotificationListener {
		/// <summary>
		/// This peer-member table is shared by every invoker instance, and java_class_ref reads the
		/// registered interface class from it for the type check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/pushnotification/CTPushNotificationListener", typeof (ICTPushNotificationListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This returns the runtime class of the wrapped instance held in class_ref, not the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static ICTPushNotificationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICTPushNotificationListener> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base constructor call, so a handle whose object does not
		/// implement the listener throws InvalidCastException before anything is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.pushnotification.CTPushNotificationListener"));
			return handle;
		}

		/// <summary>
		/// This releases the global class reference taken in the constructor, and zeroing it lets a
		/// repeated Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame, so
		/// it is promoted to a global reference kept in class_ref and the local one is deleted.
		/// </summary>
		public ICTPushNotificationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onNotificationClickedPayloadReceived_Ljava_util_HashMap_;
#pragma warning disable 0169
		/// <summary>
		/// The native-callable delegate is created on first request and cached in a static field,
		/// and the interface method's Register attribute names this handler as the route for Java
		/// calls.
		/// </summary>
		static Delegate GetOnNotificationClickedPayloadReceived_Ljava_util_HashMap_Handler ()
		{
			if (cb_onNotificationClickedPayloadReceived_Ljava_util_HashMap_ == null)
				cb_onNotificationClickedPayloadReceived_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNotificationClickedPayloadReceived_Ljava_util_HashMap_);
			return cb_onNotificationClickedPayloadReceived_Ljava_util_HashMap_;
		}

		/// <summary>
		/// From Java, this finds the managed object behind native__this, wraps the HashMap handle
		/// as a dictionary without taking ownership, and dispatches to the managed implementation.
		/// </summary>
		static void n_OnNotificationClickedPayloadReceived_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Pushnotification.ICTPushNotificationListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnNotificationClickedPayloadReceived (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This method ID is cached per instance and looked up against class_ref on the first call
		/// only.
		/// </summary>
		IntPtr id_onNotificationClickedPayloadReceived_Ljava_util_HashMap_;
		public unsafe void OnNotificationClickedPayloadReceived (global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0)
		{
			if (id_onNotificationClickedPayloadReceived_Ljava_util_HashMap_ == IntPtr.Zero)
				id_onNotificationClickedPayloadReceived_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "onNotificationClickedPayloadReceived", "(Ljava/util/HashMap;)V");
			// The dictionary becomes a local JNI handle passed as the single argument, and it is
			// deleted after the call so repeated calls do not pile up local references.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onNotificationClickedPayloadReceived_Ljava_util_HashMap_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	/// <summary>
	/// These event args carry the payload dictionary exactly as received, and it may be null.
	/// </summary>
	public class CTPushNotificationEventArgs : global::System.EventArgs {

		public CTPushNotificationEventArgs (global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0)
		{
			this.p0 = p0;
		}

		global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0;
		public global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? P0 {
			get { return p0; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.pushnotification']/interface[@name='CTPushNotificationListener']"
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/pushnotification/CTPushNotificationListenerImplementor")]
	internal sealed class ICTPushNotificationListenerImplementor : global::Java.Lang.Object, IJavaObject, IJavaPeerable, ICTPushNotificationListener {

		/// <summary>
		/// The sender is passed as the first argument whenever Handler is raised.
		/// </summary>
		object sender;

		/// <summary>
		/// While Handler is null, incoming callbacks are dropped without any effect.
		/// </summary>
		public global::System.EventHandler<CTPushNotificationEventArgs>? Handler;

		/// <summary>
		/// StartCreateInstance makes the Java peer of the registered class, and the base takes
		/// ownership of that local reference. FinishCreateInstance then runs the Java no-argument
		/// constructor once the managed object is bound to the handle.
		/// </summary>
		public ICTPushNotificationListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/pushnotification/CTPushNotificationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Handler is copied to a local first, so a concurrent unsubscribe between the null check
		/// and the call cannot cause a null invocation.
		/// </summary>
		public void OnNotificationClickedPayloadReceived (global::System.Collections.Generic.IDictionary<string, Java.Lang.Object>? p0)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Evvador.Android.Sdk.Pushnotification.CTPushNotificationEventArgs (p0));
		}

		/// <summary>
		/// This returns true when no handler is attached to the implementor.
		/// </summary>
		internal static bool __IsEmpty (ICTPushNotificationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
