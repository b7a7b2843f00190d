/*
 * Binds a Java listener interface with three no-argument, void callbacks to managed code, in both
 * directions. ICTProductConfigListenerInvoker wraps an existing Java implementation and forwards
 * each managed call to Java through JNI, looking up method IDs lazily per instance. Its static n_
 * methods let Java call into a managed implementation by resolving the managed object behind the
 * handle. ICTProductConfigListenerImplementor is a Java-registered object that turns each callback
 * into a .NET EventHandler call, carrying a fixed sender and empty EventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Product_config {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigListener']"
	[Register ("com/evvador/android/sdk/product_config/CTProductConfigListener", "", "Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListenerInvoker", ApiSince=21)]
	public partial interface ICTProductConfigListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigListener']/method[@name='onActivated' and count(parameter)=0]"
		[Register ("onActivated", "()V", "")]
		[global::System.Obsolete ("This method is obsoleted")]
		void OnActivated ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigListener']/method[@name='onFetched' and count(parameter)=0]"
		[Register ("onFetched", "()V", "")]
		void OnFetched ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.product_config']/interface[@name='CTProductConfigListener']/method[@name='onInit' and count(parameter)=0]"
		[Register ("onInit", "()V", "")]
		void OnInit ();
	}

	/// <summary>
	/// Wraps Java objects that already implement the listener; DoNotGenerateAcw means no Java-side
	/// class stands behind this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/product_config/CTProductConfigListener", DoNotGenerateAcw=true)]
	internal class ICTProductConfigListenerInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/product_config/CTProductConfigListener", typeof (ICTProductConfigListenerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class, used both for method-ID lookups
		/// and as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener? GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener> (handle, transfer);

		/// <summary>
		/// Called inside the base-constructor argument list, so a handle of another Java type
		/// raises InvalidCastException before the base adopts it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.product_config.CTProductConfigListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so repeated Dispose calls skip
		/// the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference is promoted from local to global so it survives past this JNI frame;
		/// the local reference is then freed.
		/// </summary>
		public ICTProductConfigListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			var __c = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (__c);
			JNIEnv.DeleteLocalRef (__c);
		}

		/// <summary>
		/// Cached marshalling delegate for n_OnActivated, created on first request and reused
		/// afterwards.
		/// </summary>
		static Delegate? cb_onActivated;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnActivatedHandler ()
		{
			// Because the delegate is built once and held in a static field, it stays reachable
			// and is not collected while native code may still call it.
			if (cb_onActivated is null)
				cb_onActivated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnActivated);
			return cb_onActivated;
		}

		/// <summary>
		/// Entry point for Java calling onActivated on a managed implementation: it finds the
		/// managed object behind the handle and calls its OnActivated.
		/// </summary>
		[Obsolete]
		static void n_OnActivated (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the calling JNI frame and
			// must not be deleted by the wrapper.
			global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnActivated ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onActivated;
		public unsafe void OnActivated ()
		{
			// The ID is resolved against class_ref, the concrete class. The signature ()V means no
			// parameters and a void return.
			if (id_onActivated == IntPtr.Zero)
				id_onActivated = JNIEnv.GetMethodID (class_ref, "onActivated", "()V");
			// CallVoidMethod dispatches virtually, so the Java object's own implementation of
			// onActivated runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onActivated);
		}

		/// <summary>
		/// Same lazy delegate cache as cb_onActivated, for n_OnFetched.
		/// </summary>
		static Delegate? cb_onFetched;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnFetchedHandler ()
		{
			if (cb_onFetched is null)
				cb_onFetched = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFetched);
			return cb_onFetched;
		}

		[Obsolete]
		static void n_OnFetched (IntPtr jnienv, IntPtr native__this)
		{
			// The managed peer is looked up without taking over the JNI reference, which stays
			// with the caller.
			global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFetched ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the onFetched method ID.
		/// </summary>
		IntPtr id_onFetched;
		public unsafe void OnFetched ()
		{
			// The first call pays for the lookup; later calls reuse the stored ID.
			if (id_onFetched == IntPtr.Zero)
				id_onFetched = JNIEnv.GetMethodID (class_ref, "onFetched", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFetched);
		}

		/// <summary>
		/// Delegate cache for n_OnInit, built on first request.
		/// </summary>
		static Delegate? cb_onInit;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnInitHandler ()
		{
			if (cb_onInit is null)
				cb_onInit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnInit);
			return cb_onInit;
		}

		[Obsolete]
		static void n_OnInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener? __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnInit ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the onInit method ID, resolved from class_ref on the first call.
		/// </summary>
		IntPtr id_onInit;
		public unsafe void OnInit ()
		{
			if (id_onInit == IntPtr.Zero)
				id_onInit = JNIEnv.GetMethodID (class_ref, "onInit", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onInit);
		}

	}

	/// <summary>
	/// Unlike the invoker, this type has a Java counterpart under the registered name, so an
	/// instance can be handed to Java as a listener.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evvador/android/sdk/product_config/CTProductConfigListenerImplementor")]
	internal sealed class ICTProductConfigListenerImplementor : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Product_config.ICTProductConfigListener {
		/// <summary>
		/// Object passed as the sender to every handler; it is set once, in the constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// Creation is split in three steps. StartCreateInstance makes the Java instance for the
		/// no-argument constructor signature. The base takes ownership of the local reference.
		/// FinishCreateInstance then completes construction on the owned handle.
		/// </summary>
		public ICTProductConfigListenerImplementor (object sender): base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evvador/android/sdk/product_config/CTProductConfigListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Null until a handler is attached; OnActivated then returns without doing anything.
		/// </summary>
		public global::System.EventHandler? OnActivatedHandler;
		public void OnActivated ()
		{
			// Copying the field first means a handler removed by another thread between the check
			// and the call cannot cause a null invocation.
			var __h = OnActivatedHandler;
			if (__h == null)
				return;
			// A new, empty EventArgs is created on each call; the callback passes no data.
			__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler? OnFetchedHandler;
		public void OnFetched ()
		{
			// Same snapshot-then-check pattern as OnActivated.
			var __h = OnFetchedHandler;
			if (__h == null)
				return;
			__h (sender, new global::System.EventArgs ());
		}

		public global::System.EventHandler? OnInitHandler;
		public void OnInit ()
		{
			// The snapshot guards against the field being cleared between the test and the call.
			var __h = OnInitHandler;
			if (__h == null)
				return;
			__h (sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// True only when none of the three handlers is attached, which lets a caller tell that
		/// this implementor has nothing to dispatch.
		/// </summary>
		internal static bool __IsEmpty (ICTProductConfigListenerImplementor value)
		{
			return value.OnActivatedHandler == null && value.OnFetchedHandler == null && value.OnInitHandler == null;
		}
	}
}
