/*
 * Wraps a Java event object over JNI. The constructor passes an event name, a property map, a list
 * of item maps and a location to the Java constructor, and the getters and lookup methods read
 * values back by calling Java. Nothing is cached on the managed side, so each read crosses JNI and
 * returns a new wrapper around whatever Java holds at that moment. Strings and collections become
 * local references that are deleted after each call.
 */
using System;
using Android.Locations;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Evvador.Android.Sdk.Inapp.Evaluation
{
    [Register("com/evvador/android/sdk/inapp/evaluation/EventAdapter", DoNotGenerateAcw = true)]
    public sealed class EventAdapter : Java.Lang.Object
    {
        /// <summary>
        /// Method IDs are found by the "name.signature" strings below, which must match the Java
        /// declarations exactly.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/EventAdapter", typeof(EventAdapter));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Lets the runtime wrap an event object that Java created, for example one returned from
        /// another Java call.
        /// </summary>
        internal EventAdapter(nint javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/util/Map;Ljava/util/List;Landroid/location/Location;)V", "")]
        public unsafe EventAdapter(
            string eventName,
            IDictionary<string, Java.Lang.Object> eventProperties,
            IList<IDictionary<string, Java.Lang.Object>> items,
            Location userLocation)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;Ljava/util/Map;Ljava/util/List;Landroid/location/Location;)V";

            // A set handle means Java already created this object and is only activating its peer,
            // so no second Java instance is made.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // All three conversions run before the try. Each local reference they produce is
            // released in the finally block after the Java constructor has run.
            nint nativeEventName = JNIEnv.NewString(eventName);
            nint nativeEventProperties = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(eventProperties);
            nint nativeItems = JavaList<IDictionary<string, Java.Lang.Object>>.ToLocalJniHandle(items);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeEventName);
                args[1] = new JniArgumentValue(nativeEventProperties);
                args[2] = new JniArgumentValue(nativeItems);
                args[3] = new JniArgumentValue(userLocation == null ? IntPtr.Zero : userLocation.Handle);
                // The handle is taken over before FinishCreateInstance runs the Java constructor,
                // so the wrapper owns the Java object while it is being built.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeEventName);
                JNIEnv.DeleteLocalRef(nativeEventProperties);
                JNIEnv.DeleteLocalRef(nativeItems);
                // Keeps the wrappers reachable until Java has returned. The name needs no
                // KeepAlive because its Java copy is a separate local reference.
                GC.KeepAlive(eventProperties);
                GC.KeepAlive(items);
                GC.KeepAlive(userLocation);
            }
        }

        public unsafe string EventName
        {
            [Register("getEventName", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getEventName.()Ljava/lang/String;", this, null);
                // Builds a managed string from the Java one and releases the local reference; a
                // null Java string gives null.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe IDictionary<string, Java.Lang.Object> EventProperties
        {
            [Register("getEventProperties", "()Ljava/util/Map;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getEventProperties.()Ljava/util/Map;", this, null);
                // Wraps the returned java.util.Map as a managed dictionary and takes over its
                // reference. The map is fetched anew on every read.
                return JavaDictionary<string, Java.Lang.Object>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe bool IsChargedEvent
        {
            [Register("isChargedEvent", "()Z", "")]
            get
            {
                // The managed side keeps no flag of its own, so this is whatever the Java object
                // reports on each call.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("isChargedEvent.()Z", this, null);
            }
        }

        public unsafe IList<IDictionary<string, Java.Lang.Object>> Items
        {
            [Register("getItems", "()Ljava/util/List;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getItems.()Ljava/util/List;", this, null);
                // Wraps the Java list of item maps; each read calls Java again and gives a new
                // wrapper.
                return JavaList<IDictionary<string, Java.Lang.Object>>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Location UserLocation
        {
            [Register("getUserLocation", "()Landroid/location/Location;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getUserLocation.()Landroid/location/Location;", this, null);
                // A null Java location comes back as null.
                return GetObject<Location>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("getItemValue", "(Ljava/lang/String;)Ljava/util/List;", "")]
        public unsafe IList<TriggerValue> GetItemValue(string propertyName)
        {
            // The property name is sent as a new Java string and released once the call returns.
            // The resulting list of TriggerValue objects is wrapped, taking over its reference.
            nint nativePropertyName = JNIEnv.NewString(propertyName);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativePropertyName);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getItemValue.(Ljava/lang/String;)Ljava/util/List;", this, args);
                return JavaList<TriggerValue>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativePropertyName);
            }
        }

        [Register("getPropertyValue", "(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/TriggerValue;", "")]
        public unsafe TriggerValue GetPropertyValue(string propertyName)
        {
            nint nativePropertyName = JNIEnv.NewString(propertyName);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativePropertyName);
                // Same lookup shape as GetItemValue but yields one TriggerValue instead of a list;
                // a null Java result gives null.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPropertyValue.(Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/TriggerValue;", this, args);
                return GetObject<TriggerValue>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativePropertyName);
            }
        }
    }
}
