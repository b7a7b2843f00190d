/*
 * Lets managed code call the methods of a Java event-handling class through JNI, and lets Java
 * call managed overrides of those methods. Each Java method has two halves. A public virtual
 * method packs its arguments into a stack-allocated JNI argument array, invokes the Java method
 * through the shared _members table, and converts the result. A static n_ callback is reached from
 * Java through the handler getter named in that method's Register attribute. It finds the managed
 * peer, calls the virtual method, and turns the result back into a JNI value. The instance methods
 * work on Handle, so they can only reach Java after a constructor has set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Events
{
	/// <summary>
	/// Binds this class to the Java type with this exact name. DoNotGenerateAcw = true stops a Java
	/// callable wrapper from being produced for this class itself.
	/// </summary>
	[Register("com/evvador/android/sdk/events/EventMediator", DoNotGenerateAcw = true)]
	public class EventMediator : Java.Lang.Object
	{
		/// <summary>
		/// The peer-member table for the Java class. Every invocation, class_ref and both threshold
		/// properties read from it, so the class name here must match the Register attribute
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/events/EventMediator", typeof(EventMediator));

		/// <summary>
		/// Each of these cached callback delegates stays null until its handler getter first runs,
		/// then holds the delegate that getter created. The same instance is returned on every
		/// later request, and this static reference keeps it alive.
		/// </summary>
		static Delegate cb_getChargedEventDetails_Lorg_json_JSONObject_;
		static Delegate cb_getChargedEventItemDetails_Lorg_json_JSONObject_;
		static Delegate cb_getEventName_Lorg_json_JSONObject_;
		static Delegate cb_getEventProperties_Lorg_json_JSONObject_;
		static Delegate cb_isAppLaunchedEvent_Lorg_json_JSONObject_;
		static Delegate cb_isChargedEvent_Lorg_json_JSONObject_;
		static Delegate cb_isEvent_Lorg_json_JSONObject_;
		static Delegate cb_shouldDeferProcessingEvent_Lorg_json_JSONObject_I;
		static Delegate cb_shouldDropEvent_Lorg_json_JSONObject_I;

		/// <summary>
		/// The JNI handle of the Java class, taken from the same peer type that _members resolves.
		/// </summary>
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points the Java.Lang.Object base at this class's peer-member table rather than the base
		/// type's own.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. transfer decides whether this wrapper takes
		/// over the reference or leaves it with the caller.
		/// </summary>
		protected EventMediator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call passes IntPtr.Zero, so the Java object is created below. The Java
		/// constructor signature takes a context, a config object and a metadata object, in that
		/// order.
		/// </summary>
		[Register(".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CoreMetaData;)V", "")]
		public unsafe EventMediator(
			global::Android.Content.Context context,
			global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config,
			global::Com.Evvador.Android.Sdk.CoreMetaData coreMetaData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set when the body runs, a Java object is already attached to
			// this instance, and creating a second one would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				// Arguments are laid out in Java signature order. A null managed argument becomes
				// IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object)context).Handle);
				__args[1] = new JniArgumentValue((config == null) ? IntPtr.Zero : ((Java.Lang.Object)config).Handle);
				__args[2] = new JniArgumentValue((coreMetaData == null) ? IntPtr.Zero : ((Java.Lang.Object)coreMetaData).Handle);
				// StartCreateInstance allocates the Java object for GetType(), which may be a
				// subclass. SetHandle then takes ownership of the returned local reference. Only
				// after that does FinishCreateInstance run the Java constructor, so the instance
				// already carries its handle while construction runs.
				var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CoreMetaData;)V", GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Lcom/evvador/android/sdk/CoreMetaData;)V", this, __args);
			}
			finally
			{
				// Keeps the managed wrappers, and so their JNI handles, alive until the JNI call
				// that reads the raw handles in __args has returned.
				global::System.GC.KeepAlive(context);
				global::System.GC.KeepAlive(config);
				global::System.GC.KeepAlive(coreMetaData);
			}
		}

		/// <summary>
		/// The Register attribute on GetChargedEventDetails names this getter. It wraps
		/// n_GetChargedEventDetails in a JNINativeWrapper delegate the first time and returns the
		/// cached one afterwards.
		/// </summary>
		static Delegate GetGetChargedEventDetails_Lorg_json_JSONObject_Handler()
		{
			if (cb_getChargedEventDetails_Lorg_json_JSONObject_ == null)
				cb_getChargedEventDetails_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetChargedEventDetails_Lorg_json_JSONObject_));
			return cb_getChargedEventDetails_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Entry point from Java. Both the receiver and the JSON argument are wrapped with
		/// DoNotTransfer, so the references stay owned by the Java caller. The managed result is
		/// handed back as a new local Java Map reference.
		/// </summary>
		static IntPtr n_GetChargedEventDetails_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(__this.GetChargedEventDetails(jsonObject));
		}

		/// <summary>
		/// Calls the Java method getChargedEventDetails and returns the Java Map it produces,
		/// viewed as a dictionary of strings to Java objects.
		/// </summary>
		[Register("getChargedEventDetails", "(Lorg/json/JSONObject;)Ljava/util/Map;", "GetGetChargedEventDetails_Lorg_json_JSONObject_Handler")]
		public virtual unsafe IDictionary<string, Java.Lang.Object> GetChargedEventDetails(Org.Json.JSONObject jsonObject)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				// The key is "name.signature". The method is looked up by that exact text, so both
				// halves must match the Java declaration.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getChargedEventDetails.(Lorg/json/JSONObject;)Ljava/util/Map;", this, __args);
				// TransferLocalRef gives the returned local reference to the dictionary wrapper,
				// which then owns it.
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Creates and caches the delegate for n_GetChargedEventItemDetails, the handler named in
		/// that method's Register attribute.
		/// </summary>
		static Delegate GetGetChargedEventItemDetails_Lorg_json_JSONObject_Handler()
		{
			if (cb_getChargedEventItemDetails_Lorg_json_JSONObject_ == null)
				cb_getChargedEventItemDetails_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetChargedEventItemDetails_Lorg_json_JSONObject_));
			return cb_getChargedEventItemDetails_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Converts the managed list of dictionaries into a new local Java List handle for the
		/// calling Java code.
		/// </summary>
		static IntPtr n_GetChargedEventItemDetails_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return JavaList<IDictionary<string, Java.Lang.Object>>.ToLocalJniHandle(__this.GetChargedEventItemDetails(jsonObject));
		}

		/// <summary>
		/// Calls getChargedEventItemDetails and wraps the returned Java List. Each element is read
		/// as a string-keyed dictionary, mirroring the Java List of Maps.
		/// </summary>
		[Register("getChargedEventItemDetails", "(Lorg/json/JSONObject;)Ljava/util/List;", "GetGetChargedEventItemDetails_Lorg_json_JSONObject_Handler")]
		public virtual unsafe IList<IDictionary<string, Java.Lang.Object>> GetChargedEventItemDetails(Org.Json.JSONObject jsonObject)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getChargedEventItemDetails.(Lorg/json/JSONObject;)Ljava/util/List;", this, __args);
				// The list wrapper takes ownership of the returned local reference through
				// TransferLocalRef.
				return JavaList<IDictionary<string, Java.Lang.Object>>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Caches the delegate for n_GetEventName and returns it each time Java asks for the
		/// getEventName handler.
		/// </summary>
		static Delegate GetGetEventName_Lorg_json_JSONObject_Handler()
		{
			if (cb_getEventName_Lorg_json_JSONObject_ == null)
				cb_getEventName_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetEventName_Lorg_json_JSONObject_));
			return cb_getEventName_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Resolves the managed peer and the JSON argument, then returns the managed string as a
		/// new Java string local reference made by JNIEnv.NewString.
		/// </summary>
		static IntPtr n_GetEventName_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString(__this.GetEventName(jsonObject));
		}

		/// <summary>
		/// Calls getEventName and converts the returned Java string into a managed string.
		/// </summary>
		[Register("getEventName", "(Lorg/json/JSONObject;)Ljava/lang/String;", "GetGetEventName_Lorg_json_JSONObject_Handler")]
		public virtual unsafe string GetEventName(Org.Json.JSONObject jsonObject)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getEventName.(Lorg/json/JSONObject;)Ljava/lang/String;", this, __args);
				// GetString reads the Java string and, under TransferLocalRef, takes over the
				// local reference so it does not outlive the call.
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Builds the delegate for n_GetEventProperties the first time, using the same
		/// object-returning marshal shape as the other JSON-to-object methods.
		/// </summary>
		static Delegate GetGetEventProperties_Lorg_json_JSONObject_Handler()
		{
			if (cb_getEventProperties_Lorg_json_JSONObject_ == null)
				cb_getEventProperties_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetEventProperties_Lorg_json_JSONObject_));
			return cb_getEventProperties_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Converts the property dictionary from the managed method into a new local Java Map
		/// handle for Java.
		/// </summary>
		static IntPtr n_GetEventProperties_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(__this.GetEventProperties(jsonObject));
		}

		/// <summary>
		/// Calls getEventProperties and returns the resulting Java Map as a dictionary, with the
		/// same ownership handling as GetChargedEventDetails.
		/// </summary>
		[Register("getEventProperties", "(Lorg/json/JSONObject;)Ljava/util/Map;", "GetGetEventProperties_Lorg_json_JSONObject_Handler")]
		public virtual unsafe IDictionary<string, Java.Lang.Object> GetEventProperties(Org.Json.JSONObject jsonObject)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getEventProperties.(Lorg/json/JSONObject;)Ljava/util/Map;", this, __args);
				return JavaDictionary<string, Java.Lang.Object>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Uses the boolean-returning marshal delegate, because isAppLaunchedEvent returns a Java
		/// boolean instead of an object.
		/// </summary>
		static Delegate GetIsAppLaunchedEvent_Lorg_json_JSONObject_Handler()
		{
			if (cb_isAppLaunchedEvent_Lorg_json_JSONObject_ == null)
				cb_isAppLaunchedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_IsAppLaunchedEvent_Lorg_json_JSONObject_));
			return cb_isAppLaunchedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Returns the managed override's bool directly, because a JNI boolean needs no handle
		/// conversion.
		/// </summary>
		static bool n_IsAppLaunchedEvent_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return __this.IsAppLaunchedEvent(jsonObject);
		}

		/// <summary>
		/// Calls isAppLaunchedEvent with the JSON object and returns its boolean result.
		/// </summary>
		[Register("isAppLaunchedEvent", "(Lorg/json/JSONObject;)Z", "GetIsAppLaunchedEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe bool IsAppLaunchedEvent(Org.Json.JSONObject jsonObject)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				// The boolean comes back by value, so there is no returned reference to take
				// ownership of.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAppLaunchedEvent.(Lorg/json/JSONObject;)Z", this, __args);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Caches the boolean-returning delegate for n_IsChargedEvent.
		/// </summary>
		static Delegate GetIsChargedEvent_Lorg_json_JSONObject_Handler()
		{
			if (cb_isChargedEvent_Lorg_json_JSONObject_ == null)
				cb_isChargedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_IsChargedEvent_Lorg_json_JSONObject_));
			return cb_isChargedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Wraps the Java receiver and argument without taking their references, then forwards to
		/// IsChargedEvent.
		/// </summary>
		static bool n_IsChargedEvent_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return __this.IsChargedEvent(jsonObject);
		}

		/// <summary>
		/// Calls isChargedEvent. A null jsonObject is passed to Java as null, and what Java does
		/// with it decides the result.
		/// </summary>
		[Register("isChargedEvent", "(Lorg/json/JSONObject;)Z", "GetIsChargedEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe bool IsChargedEvent(Org.Json.JSONObject jsonObject)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isChargedEvent.(Lorg/json/JSONObject;)Z", this, __args);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Caches the delegate for n_IsEvent, the handler named in IsEvent's Register attribute.
		/// </summary>
		static Delegate GetIsEvent_Lorg_json_JSONObject_Handler()
		{
			if (cb_isEvent_Lorg_json_JSONObject_ == null)
				cb_isEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_Z(n_IsEvent_Lorg_json_JSONObject_));
			return cb_isEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Forwards a Java call of isEvent to the managed peer's IsEvent, which may be overridden
		/// in a subclass.
		/// </summary>
		static bool n_IsEvent_Lorg_json_JSONObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return __this.IsEvent(jsonObject);
		}

		/// <summary>
		/// Calls the Java isEvent method and returns its boolean result.
		/// </summary>
		[Register("isEvent", "(Lorg/json/JSONObject;)Z", "GetIsEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe bool IsEvent(Org.Json.JSONObject jsonObject)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("isEvent.(Lorg/json/JSONObject;)Z", this, __args);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Its marshal shape, PPLI_Z, adds an int parameter before the boolean return, matching the
		/// (JSONObject, int) Java signature.
		/// </summary>
		static Delegate GetShouldDeferProcessingEvent_Lorg_json_JSONObject_IHandler()
		{
			if (cb_shouldDeferProcessingEvent_Lorg_json_JSONObject_I == null)
				cb_shouldDeferProcessingEvent_Lorg_json_JSONObject_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_Z(n_ShouldDeferProcessingEvent_Lorg_json_JSONObject_I));
			return cb_shouldDeferProcessingEvent_Lorg_json_JSONObject_I;
		}

		/// <summary>
		/// eventType arrives as a plain int and is passed through unchanged. Only the JSON object
		/// needs wrapping.
		/// </summary>
		static bool n_ShouldDeferProcessingEvent_Lorg_json_JSONObject_I(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject, int eventType)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldDeferProcessingEvent(jsonObject, eventType);
		}

		/// <summary>
		/// Calls shouldDeferProcessingEvent with the JSON object and an int event type, returning
		/// Java's boolean answer.
		/// </summary>
		[Register("shouldDeferProcessingEvent", "(Lorg/json/JSONObject;I)Z", "GetShouldDeferProcessingEvent_Lorg_json_JSONObject_IHandler")]
		public virtual unsafe bool ShouldDeferProcessingEvent(Org.Json.JSONObject jsonObject, int eventType)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				// The int is stored in the argument slot by value. Unlike jsonObject, it needs no
				// KeepAlive in the finally block.
				__args[1] = new JniArgumentValue(eventType);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("shouldDeferProcessingEvent.(Lorg/json/JSONObject;I)Z", this, __args);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}

		/// <summary>
		/// Creates and caches the delegate for n_ShouldDropEvent, using the same
		/// object-plus-int-to-boolean shape as the defer handler.
		/// </summary>
		static Delegate GetShouldDropEvent_Lorg_json_JSONObject_IHandler()
		{
			if (cb_shouldDropEvent_Lorg_json_JSONObject_I == null)
				cb_shouldDropEvent_Lorg_json_JSONObject_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_Z(n_ShouldDropEvent_Lorg_json_JSONObject_I));
			return cb_shouldDropEvent_Lorg_json_JSONObject_I;
		}

		/// <summary>
		/// Forwards the JSON object and the unchanged eventType from Java to the managed
		/// ShouldDropEvent.
		/// </summary>
		static bool n_ShouldDropEvent_Lorg_json_JSONObject_I(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject, int eventType)
		{
			var __this = Java.Lang.Object.GetObject<EventMediator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var jsonObject = Java.Lang.Object.GetObject<Org.Json.JSONObject>(native_jsonObject, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldDropEvent(jsonObject, eventType);
		}

		/// <summary>
		/// Calls shouldDropEvent with the JSON object and event type. It mirrors
		/// ShouldDeferProcessingEvent, differing only in the Java method it calls.
		/// </summary>
		[Register("shouldDropEvent", "(Lorg/json/JSONObject;I)Z", "GetShouldDropEvent_Lorg_json_JSONObject_IHandler")]
		public virtual unsafe bool ShouldDropEvent(Org.Json.JSONObject jsonObject, int eventType)
		{
			try
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue((jsonObject == null) ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
				__args[1] = new JniArgumentValue(eventType);
				// The key must match the Java name and the (Lorg/json/JSONObject;I)Z signature. A
				// mismatch means the Java method cannot be found at the time of the call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod("shouldDropEvent.(Lorg/json/JSONObject;I)Z", this, __args);
			}
			finally
			{
				global::System.GC.KeepAlive(jsonObject);
			}
		}
	}
}
