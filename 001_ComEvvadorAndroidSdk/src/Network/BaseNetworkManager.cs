/*
 * Exposes a Java abstract network-manager class to .NET, so that managed subclasses can implement
 * its queue and handshake operations and Java code can call them. Each abstract member carries a
 * Register attribute with its Java name, JNI signature and the name of a connector method. When
 * Java calls one of these methods on a managed subclass, the connector returns a delegate that is
 * built once and cached in a static field. That delegate's n_ method turns the raw JNI handles
 * into managed objects and forwards the call to the subclass override. The static _members table
 * holds the Java class identity, and the class handle, peer type and object construction all read
 * from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Network {
	/// <summary>
	/// Abstract Network Manager
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/network/BaseNetworkManager", DoNotGenerateAcw=true)]
	public abstract class BaseNetworkManager : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class held by _members; the new modifier hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static peer-member table that binds the Java class path to this managed type. It is
		/// initialized with the type, before any constructor or property below reads it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/network/BaseNetworkManager", typeof (BaseNetworkManager));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets the Java.Lang.Object base resolve members through this class's table instead of
			// the base class's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class handle of this exact type, which the base class compares
			// against when it dispatches calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass: this returns the Type registered in _members,
			// not the runtime type of a subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// passed JNI reference or leaves it with the caller.
		/// </summary>
		protected BaseNetworkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.network']/class[@name='BaseNetworkManager']/constructor[@name='BaseNetworkManager' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BaseNetworkManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached to this instance, so creating
			// another Java object here would leave two peers for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of a constructor with no parameters and a void return.
			const string __id = "()V";
			// Passing GetType() rather than this class makes the Java object match the runtime
			// subclass, so Java calls on it route back to that subclass's overrides.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef hands the local reference returned by StartCreateInstance to this
			// wrapper, which then holds the handle the next call needs.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs only after SetHandle, because completing construction needs the handle already
			// attached to this instance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the getDelayFrequency callback; it stays null until the connector is
		/// first asked for it.
		/// </summary>
		static Delegate? cb_getDelayFrequency;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the DelayFrequency getter. It builds the
		/// wrapped delegate on the first request and returns the same instance on later requests.
		/// </summary>
		static Delegate GetGetDelayFrequencyHandler ()
		{
			if (cb_getDelayFrequency == null)
				cb_getDelayFrequency = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDelayFrequency);
			return cb_getDelayFrequency;
		}

		/// <summary>
		/// Entry point Java reaches for getDelayFrequency. DoNotTransfer leaves the Java reference
		/// owned by the caller, and the int returned by the override is passed back unchanged as
		/// the JNI int result.
		/// </summary>
		static int n_GetDelayFrequency (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Network.BaseNetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DelayFrequency;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the flushDBQueue callback; the field name spells out the Java
		/// parameter types so each overload gets its own field.
		/// </summary>
		static Delegate? cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the other connectors. The Action type has five IntPtr parameters:
		/// the JNI environment, the target object and three arguments.
		/// </summary>
		static Delegate GetFlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler ()
		{
			if (cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ == null)
				cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_FlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_);
			return cb_flushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Context and EventGroup handles to managed wrappers without taking
		/// ownership. It reads the Java string into a .NET string, then calls the abstract
		/// FlushDBQueue with the arguments in the same order.
		/// </summary>
		static void n_FlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Network.BaseNetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Events.EventGroup> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.FlushDBQueue (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the initHandshake callback.
		/// </summary>
		static Delegate? cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_;
#pragma warning disable 0169
		/// <summary>
		/// Action with four IntPtr parameters: the environment, the target object, the event group
		/// and the Runnable.
		/// </summary>
		static Delegate GetInitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_Handler ()
		{
			if (cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_ == null)
				cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_);
			return cb_initHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// The Runnable handle is exposed as IRunnable, so the override receives a callback object
		/// it can run later. Ownership stays with the Java caller.
		/// </summary>
		static void n_InitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Network.BaseNetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Events.EventGroup> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.InitHandshake (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the needsHandshakeForDomain callback.
		/// </summary>
		static Delegate? cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Func whose bool result maps to the JNI boolean ("Z") in the Java signature.
		/// </summary>
		static Delegate GetNeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_Handler ()
		{
			if (cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_ == null)
				cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_NeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_);
			return cb_needsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_;
		}

		/// <summary>
		/// Looks up the managed wrapper for the target object and the EventGroup argument, then
		/// returns the override's answer directly to Java.
		/// </summary>
		static bool n_NeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Network.BaseNetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Events.EventGroup> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.NeedsHandshakeForDomain (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the sendQueue callback, which takes four arguments and returns a
		/// boolean.
		/// </summary>
		static Delegate? cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Func with six IntPtr inputs (the environment, the target object and four arguments) and
		/// a bool result.
		/// </summary>
		static Delegate GetSendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_Handler ()
		{
			if (cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_ == null)
				cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_);
			return cb_sendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the Context, EventGroup and JSONArray handles without taking ownership and reads
		/// the last argument as a .NET string. It passes all four to SendQueue and returns its
		/// result to Java.
		/// </summary>
		static bool n_SendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Network.BaseNetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<Com.Evvador.Android.Sdk.Events.EventGroup> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			var p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			return __this.SendQueue (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Java abstract property: 'public abstract int getDelayFrequency()'
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.network']/class[@name='BaseNetworkManager']/method[@name='getDelayFrequency' and count(parameter)=0]"
		public abstract int DelayFrequency {
			// Ties the getter to the Java method getDelayFrequency with signature "()I". The
			// runtime uses the named connector to get the callback delegate when a subclass
			// overrides this property.
			[global::Android.Runtime.Register ("getDelayFrequency", "()I", "GetGetDelayFrequencyHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.network']/class[@name='BaseNetworkManager']/method[@name='flushDBQueue' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.events.EventGroup'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("flushDBQueue", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/String;)V", "GetFlushDBQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler")]
		public abstract void FlushDBQueue (global::Android.Content.Context? p0, global::Com.Evvador.Android.Sdk.Events.EventGroup? p1, string? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.network']/class[@name='BaseNetworkManager']/method[@name='initHandshake' and count(parameter)=2 and parameter[1][@type='com.evvador.android.sdk.events.EventGroup'] and parameter[2][@type='java.lang.Runnable']]"
		[global::Android.Runtime.Register ("initHandshake", "(Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/Runnable;)V", "GetInitHandshake_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_Runnable_Handler")]
		public abstract void InitHandshake (global::Com.Evvador.Android.Sdk.Events.EventGroup? p0, global::Java.Lang.IRunnable? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.network']/class[@name='BaseNetworkManager']/method[@name='needsHandshakeForDomain' and count(parameter)=1 and parameter[1][@type='com.evvador.android.sdk.events.EventGroup']]"
		[global::Android.Runtime.Register ("needsHandshakeForDomain", "(Lcom/evvador/android/sdk/events/EventGroup;)Z", "GetNeedsHandshakeForDomain_Lcom_evvador_android_sdk_events_EventGroup_Handler")]
		public abstract bool NeedsHandshakeForDomain (global::Com.Evvador.Android.Sdk.Events.EventGroup? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.network']/class[@name='BaseNetworkManager']/method[@name='sendQueue' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.events.EventGroup'] and parameter[3][@type='org.json.JSONArray'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("sendQueue", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Lorg/json/JSONArray;Ljava/lang/String;)Z", "GetSendQueue_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONArray_Ljava_lang_String_Handler")]
		public abstract bool SendQueue (global::Android.Content.Context? p0, global::Com.Evvador.Android.Sdk.Events.EventGroup? p1, global::Org.Json.JSONArray? p2, string? p3);

	}
}
