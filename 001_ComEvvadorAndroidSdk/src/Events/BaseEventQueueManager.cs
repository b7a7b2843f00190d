/*
 * Lets managed code subclass a Java abstract event-queue class and receive calls that Java code
 * makes on its methods. Each abstract method's Register attribute names a Get...Handler method.
 * The handler builds a delegate on first use and caches it in a static field. Java invokes that
 * delegate, which reaches an n_ callback. The callback turns the raw JNI handles back into managed
 * objects and forwards them to the subclass's override. The static _members object holds the Java
 * class identity that class_ref, JniPeerMembers, ThresholdType and the no-argument constructor all
 * read.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Text;
using Object = Java.Lang.Object;

namespace Com.Evvador.Android.Sdk.Events
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']"
    [global::Android.Runtime.Register ("com/evvador/android/sdk/events/BaseEventQueueManager", DoNotGenerateAcw=true)]
    public abstract class BaseEventQueueManager : Java.Lang.Object {
		
		/// <summary>
		/// Returns the JNI handle of the Java class named in _members. It is exposed internally and
		/// also serves as ThresholdClass, so every lookup made through this type resolves against
		/// that single Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Hands the base Java.Lang.Object this type's peer members, so base-class method and field
		/// lookups go through the Java class registered here rather than a parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the base class which Java class and managed
			// type this level of the hierarchy stands for, so it can tell whether the runtime
			// object is exactly this type or a managed subclass of it.
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type recorded in _members is BaseEventQueueManager itself, not the
			// runtime type, which may be a subclass.
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the passed reference or leaves its lifetime to the caller.
		/// </summary>
		protected BaseEventQueueManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/constructor[@name='BaseEventQueueManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseEventQueueManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java instance is already bound by the time the base constructor
			// finishes, so a second Java object is not created for the same managed peer.
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				// Passes GetType() rather than this class, so a managed subclass gets a Java
				// object of its own registered Java class; "()V" selects the Java no-argument
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance runs, because that call
				// invokes the Java constructor on this object's reference. TransferLocalRef hands
				// ownership of the new local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		/// <summary>
		/// Holds the cached callback delegate for addToQueue. It stays null until Java first asks
		/// for the handler, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the Register attribute on AddToQueue rather than by a direct call.
		/// Renaming it without updating that attribute string breaks the Java-to-managed link.
		/// </summary>
		static Delegate GetAddToQueue_Landroid_content_Context_Lorg_json_JSONObject_IHandler ()
		{
			if (cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I == null)
				cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_AddToQueue_Landroid_content_Context_Lorg_json_JSONObject_I);
			return cb_addToQueue_Landroid_content_Context_Lorg_json_JSONObject_I;
		}
		
		/// <summary>
		/// Java calls this when addToQueue runs on an object whose implementation is managed. It
		/// maps each raw handle to its managed wrapper and calls the abstract override.
		/// </summary>
		static void n_AddToQueue_Landroid_content_Context_Lorg_json_JSONObject_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			// DoNotTransfer is used because the references belong to the Java call frame; the
			// wrappers must not take them over or release them. The null-forgiving operator
			// assumes Java never calls on a null receiver.
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The JSONObject may arrive as a null reference and is passed on as null. This matches
			// the nullable parameter on AddToQueue, so overrides must handle a missing payload.
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddToQueue (p0, p1, p2);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cached delegate for the no-argument flush; it uses the same lazy pattern as the other
		/// handler fields.
		/// </summary>
		static Delegate cb_flush;
#pragma warning disable 0169
		static Delegate GetFlushHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Flush);
			return cb_flush;
		}
		
		/// <summary>
		/// Recovers the managed peer of the Java object and runs its Flush override. No arguments
		/// need conversion.
		/// </summary>
		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Flush ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cache for the flushQueueAsync callback, which takes a Context and an EventGroup and
		/// returns void.
		/// </summary>
		static Delegate cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;
#pragma warning disable 0169
		static Delegate GetFlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler ()
		{
			if (cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ == null)
				cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_);
			return cb_flushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;
		}
		
		/// <summary>
		/// The Context is asserted non-null. The EventGroup may be null and is forwarded as null to
		/// FlushQueueAsync.
		/// </summary>
		static void n_FlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Events.EventGroup? p1 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FlushQueueAsync (p0, p1);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// flushQueueSync is overloaded in Java, so each overload has its own cache field, handler
		/// and callback. The two are told apart by the JNI signature in their Register attributes,
		/// not by name.
		/// </summary>
		static Delegate cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;
#pragma warning disable 0169
		static Delegate GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler ()
		{
			if (cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ == null)
				cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_);
			return cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_;
		}
		
		/// <summary>
		/// Two-argument flushQueueSync: it converts the Context and the possibly null EventGroup,
		/// then calls the matching override.
		/// </summary>
		static void n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Events.EventGroup? p1 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FlushQueueSync (p0, p1);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cache for the three-argument flushQueueSync overload, whose extra parameter is a
		/// java.lang.String.
		/// </summary>
		static Delegate cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler ()
		{
			if (cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ == null)
				cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_);
			return cb_flushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_;
		}
		
		static void n_FlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Events.EventGroup? p1 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Unlike the other arguments, the Java string is copied into a .NET string rather than
			// wrapped; a null Java reference yields a null string.
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.FlushQueueSync (p0, p1, p2);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cache for pushBasicProfile, whose JNI signature ends in Z for a Java boolean.
		/// </summary>
		static Delegate cb_pushBasicProfile_Lorg_json_JSONObject_Z;
#pragma warning disable 0169
		static Delegate GetPushBasicProfile_Lorg_json_JSONObject_ZHandler ()
		{
			if (cb_pushBasicProfile_Lorg_json_JSONObject_Z == null)
				cb_pushBasicProfile_Lorg_json_JSONObject_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_PushBasicProfile_Lorg_json_JSONObject_Z);
			return cb_pushBasicProfile_Lorg_json_JSONObject_Z;
		}
		
		static void n_PushBasicProfile_Lorg_json_JSONObject_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator is applied to the profile JSONObject here, while the
			// abstract PushBasicProfile declares that parameter as nullable.
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.PushBasicProfile (p0, p1);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cache for pushInitialEventsAsync, which, like flush, takes no arguments.
		/// </summary>
		static Delegate cb_pushInitialEventsAsync;
#pragma warning disable 0169
		static Delegate GetPushInitialEventsAsyncHandler ()
		{
			if (cb_pushInitialEventsAsync == null)
				cb_pushInitialEventsAsync = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PushInitialEventsAsync);
			return cb_pushInitialEventsAsync;
		}
		
		/// <summary>
		/// Forwards straight to the PushInitialEventsAsync override on the managed peer.
		/// </summary>
		static void n_PushInitialEventsAsync (IntPtr jnienv, IntPtr native__this)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PushInitialEventsAsync ();
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cache for queueEvent, the only callback here with a return value. Its marshal type ends
		/// in L instead of V.
		/// </summary>
		static Delegate cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I;
#pragma warning disable 0169
		static Delegate GetQueueEvent_Landroid_content_Context_Lorg_json_JSONObject_IHandler ()
		{
			if (cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I == null)
				cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_QueueEvent_Landroid_content_Context_Lorg_json_JSONObject_I);
			return cb_queueEvent_Landroid_content_Context_Lorg_json_JSONObject_I;
		}
		
		/// <summary>
		/// Returns an IntPtr instead of void, because Java expects a java.util.concurrent.Future
		/// object reference back from queueEvent.
		/// </summary>
		static IntPtr n_QueueEvent_Landroid_content_Context_Lorg_json_JSONObject_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The override's IFuture result may be null. This lets an implementation decline to
			// hand back a pending result.
			global::Java.Util.Concurrent.IFuture? __ret = __this.QueueEvent (p0, p1, p2);
			// Converts the managed Future into a new local JNI reference that Java receives as the
			// method's return value; a null result reaches Java as a null reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cache for scheduleQueueFlush, which takes only a Context.
		/// </summary>
		static Delegate cb_scheduleQueueFlush_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetScheduleQueueFlush_Landroid_content_Context_Handler ()
		{
			if (cb_scheduleQueueFlush_Landroid_content_Context_ == null)
				cb_scheduleQueueFlush_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ScheduleQueueFlush_Landroid_content_Context_);
			return cb_scheduleQueueFlush_Landroid_content_Context_;
		}
		
		/// <summary>
		/// Converts the single Context handle and calls ScheduleQueueFlush. The Context is asserted
		/// non-null, like every Context in this class.
		/// </summary>
		static void n_ScheduleQueueFlush_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ScheduleQueueFlush (p0);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Cache for sendImmediately, which takes a Context, an EventGroup and a JSONObject
		/// payload.
		/// </summary>
		static Delegate cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_Handler ()
		{
			if (cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_ == null)
				cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_);
			return cb_sendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_;
		}
		
		/// <summary>
		/// The EventGroup and the JSONObject may each be null. Both are forwarded unchanged to
		/// SendImmediately, so the override decides how to handle a missing group or payload.
		/// </summary>
		static void n_SendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			BaseEventQueueManager __this = global::Java.Lang.Object.GetObject<BaseEventQueueManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Evvador.Android.Sdk.Events.EventGroup? p1 = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Events.EventGroup> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? p2 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SendImmediately (p0, p1, p2);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Binds the Java class path to this managed type. Every member above that reads _members
		/// depends on this static field, and static initialization completes before any of them can
		/// run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/events/BaseEventQueueManager", typeof (BaseEventQueueManager));
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='addToQueue' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='int']]"
		[Register ("addToQueue", "(Landroid/content/Context;Lorg/json/JSONObject;I)V", "GetAddToQueue_Landroid_content_Context_Lorg_json_JSONObject_IHandler")]
		public abstract void AddToQueue (global::Android.Content.Context p0, global::Org.Json.JSONObject? p1, int p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='flush' and count(parameter)=0]"
		[Register ("flush", "()V", "GetFlushHandler")]
		public abstract void Flush ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='flushQueueAsync' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.events.EventGroup']]"
		[Register ("flushQueueAsync", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;)V", "GetFlushQueueAsync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler")]
		public abstract void FlushQueueAsync (global::Android.Content.Context p0, global::Com.Evvador.Android.Sdk.Events.EventGroup? p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='flushQueueSync' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.events.EventGroup']]"
		[Register ("flushQueueSync", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;)V", "GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Handler")]
		public abstract void FlushQueueSync (global::Android.Content.Context p0, global::Com.Evvador.Android.Sdk.Events.EventGroup? p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='flushQueueSync' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.events.EventGroup'] and parameter[3][@type='java.lang.String']]"
		[Register ("flushQueueSync", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Ljava/lang/String;)V", "GetFlushQueueSync_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Ljava_lang_String_Handler")]
		public abstract void FlushQueueSync (global::Android.Content.Context p0, global::Com.Evvador.Android.Sdk.Events.EventGroup? p1, string? p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='pushBasicProfile' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='boolean']]"
		[Register ("pushBasicProfile", "(Lorg/json/JSONObject;Z)V", "GetPushBasicProfile_Lorg_json_JSONObject_ZHandler")]
		public abstract void PushBasicProfile (global::Org.Json.JSONObject? p0, bool p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='pushInitialEventsAsync' and count(parameter)=0]"
		[Register ("pushInitialEventsAsync", "()V", "GetPushInitialEventsAsyncHandler")]
		public abstract void PushInitialEventsAsync ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='queueEvent' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='int']]"
		[Register ("queueEvent", "(Landroid/content/Context;Lorg/json/JSONObject;I)Ljava/util/concurrent/Future;", "GetQueueEvent_Landroid_content_Context_Lorg_json_JSONObject_IHandler")]
		public abstract global::Java.Util.Concurrent.IFuture? QueueEvent (global::Android.Content.Context p0, global::Org.Json.JSONObject? p1, int p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='scheduleQueueFlush' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("scheduleQueueFlush", "(Landroid/content/Context;)V", "GetScheduleQueueFlush_Landroid_content_Context_Handler")]
		public abstract void ScheduleQueueFlush (global::Android.Content.Context p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.events']/class[@name='BaseEventQueueManager']/method[@name='sendImmediately' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.events.EventGroup'] and parameter[3][@type='org.json.JSONObject']]"
		[Register ("sendImmediately", "(Landroid/content/Context;Lcom/evvador/android/sdk/events/EventGroup;Lorg/json/JSONObject;)V", "GetSendImmediately_Landroid_content_Context_Lcom_evvador_android_sdk_events_EventGroup_Lorg_json_JSONObject_Handler")]
		public abstract void SendImmediately (global::Android.Content.Context p0, global::Com.Evvador.Android.Sdk.Events.EventGroup? p1, global::Org.Json.JSONObject? p2);
		
	}
}
