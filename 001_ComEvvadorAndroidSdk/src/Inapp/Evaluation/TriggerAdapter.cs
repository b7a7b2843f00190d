/*
 * Exposes a Java trigger object built from a JSON object, plus a static helper that reads a
 * trigger operator out of a JSON object by key. After construction, callers read the event name
 * and three JSON arrays (items, properties and geo radii), each with a matching count getter.
 * Typed entries are fetched one at a time by index. Nothing is cached on the managed side, so
 * every property read and index lookup is a separate JNI call into the Java trigger. Peer
 * arguments pass their existing handles and are kept alive for the call, and key strings become
 * local references that are freed afterwards.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Inapp;
using Java.Interop;
using Org.Json;

namespace Com.Evvador.Android.Sdk.Inapp.Evaluation
{
    /// <summary>
    /// Sealed peer for the Java trigger class; every instance call below is nonvirtual, so it
    /// always reaches this class's own Java methods.
    /// </summary>
    [Register("com/evvador/android/sdk/inapp/evaluation/TriggerAdapter", DoNotGenerateAcw = true)]
    public sealed class TriggerAdapter : Java.Lang.Object
    {
        /// <summary>
        /// JNI signature of the only creating constructor: one JSONObject, returning void.
        /// </summary>
        private const string ConstructorSignature = "(Lorg/json/JSONObject;)V";

        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/TriggerAdapter", typeof(TriggerAdapter));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a trigger that already exists on the Java side; transfer decides whether this
        /// wrapper takes over the reference.
        /// </summary>
        internal TriggerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the Java trigger from a JSONObject; how the JSON is read is decided by the Java
        /// constructor. The order is allocate, bind the handle, then run the constructor.
        /// </summary>
        [Register(".ctor", "(Lorg/json/JSONObject;)V", "")]
        public unsafe TriggerAdapter(JSONObject triggerJSON)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means this wrapper is already bound, and then no new Java trigger
            // is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null JSON object is passed as IntPtr.Zero, so the Java constructor receives
                // null.
                args[0] = new JniArgumentValue(triggerJSON == null ? IntPtr.Zero : triggerJSON.Handle);
                var instance = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
            }
            finally
            {
                // Only triggerJSON's handle went to JNI, so the wrapper is kept reachable until
                // the Java constructor has finished with it.
                GC.KeepAlive(triggerJSON);
            }
        }

        public unsafe string EventName
        {
            [Register("getEventName", "()Ljava/lang/String;", "")]
            get
            {
                // Calls getEventName on every read; GetString copies the Java string into a
                // managed one and takes over the local reference.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getEventName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Wraps whatever JSONArray the Java getter returns; changes made through the wrapper act
        /// on that Java object.
        /// </summary>
        public unsafe JSONArray GeoRadiusArray
        {
            [Register("getGeoRadiusArray", "()Lorg/json/JSONArray;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getGeoRadiusArray.()Lorg/json/JSONArray;", this, null);
                return GetObject<JSONArray>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Read with its own JNI call; nothing on this side ties it to the length of
        /// GeoRadiusArray.
        /// </summary>
        public unsafe int GeoRadiusCount
        {
            [Register("getGeoRadiusCount", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getGeoRadiusCount.()I", this, null); }
        }

        public unsafe JSONArray Items
        {
            [Register("getItems", "()Lorg/json/JSONArray;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getItems.()Lorg/json/JSONArray;", this, null);
                return GetObject<JSONArray>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Like the other counts, this is fetched fresh from Java on each read and is not checked
        /// against Items.
        /// </summary>
        public unsafe int ItemsCount
        {
            [Register("getItemsCount", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getItemsCount.()I", this, null); }
        }

        public unsafe JSONArray Properties
        {
            [Register("getProperties", "()Lorg/json/JSONArray;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getProperties.()Lorg/json/JSONArray;", this, null);
                return GetObject<JSONArray>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe int PropertyCount
        {
            [Register("getPropertyCount", "()I", "")]
            get { return _members.InstanceMethods.InvokeNonvirtualInt32Method("getPropertyCount.()I", this, null); }
        }

        /// <summary>
        /// The index is passed unchanged as a Java int with no range check here, so any
        /// out-of-range value is handled or thrown by the Java method; the result is wrapped as a
        /// TriggerGeoRadius.
        /// </summary>
        [Register("geoRadiusAtIndex", "(I)Lcom/evvador/android/sdk/inapp/evaluation/TriggerGeoRadius;", "")]
        public unsafe TriggerGeoRadius GeoRadiusAtIndex(int index)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(index);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("geoRadiusAtIndex.(I)Lcom/evvador/android/sdk/inapp/evaluation/TriggerGeoRadius;", this, args);
            return GetObject<TriggerGeoRadius>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same index pattern as GeoRadiusAtIndex, reading from the items side and wrapping the
        /// result as a TriggerCondition.
        /// </summary>
        [Register("itemAtIndex", "(I)Lcom/evvador/android/sdk/inapp/evaluation/TriggerCondition;", "")]
        public unsafe TriggerCondition ItemAtIndex(int index)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(index);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("itemAtIndex.(I)Lcom/evvador/android/sdk/inapp/evaluation/TriggerCondition;", this, args);
            return GetObject<TriggerCondition>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns the same TriggerCondition type as ItemAtIndex, but from the properties side.
        /// </summary>
        [Register("propertyAtIndex", "(I)Lcom/evvador/android/sdk/inapp/evaluation/TriggerCondition;", "")]
        public unsafe TriggerCondition PropertyAtIndex(int index)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(index);
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("propertyAtIndex.(I)Lcom/evvador/android/sdk/inapp/evaluation/TriggerCondition;", this, args);
            return GetObject<TriggerCondition>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Turns a single JSON object into a TriggerCondition through this trigger instance; no
        /// local string is created, so the finally block only keeps the argument alive.
        /// </summary>
        [Register("triggerConditionFromJSON", "(Lorg/json/JSONObject;)Lcom/evvador/android/sdk/inapp/evaluation/TriggerCondition;", "")]
        public unsafe TriggerCondition TriggerConditionFromJSON(JSONObject property)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null property object reaches Java as null.
                args[0] = new JniArgumentValue(property == null ? IntPtr.Zero : property.Handle);
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("triggerConditionFromJSON.(Lorg/json/JSONObject;)Lcom/evvador/android/sdk/inapp/evaluation/TriggerCondition;", this, args);
                return GetObject<TriggerCondition>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(property);
            }
        }
    }

    /// <summary>
    /// Peer for a Kotlin file-level class whose only member here is static, so no instance is ever
    /// needed or created from managed code.
    /// </summary>
    [Register("com/evvador/android/sdk/inapp/evaluation/TriggerAdapterKt", DoNotGenerateAcw = true)]
    public sealed class TriggerAdapterKt : Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/TriggerAdapterKt", typeof(TriggerAdapterKt));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal TriggerAdapterKt(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls the static Java optTriggerOperator with a JSON object and a key, and wraps the
        /// returned reference as a TriggerOperator.
        /// </summary>
        [Register("optTriggerOperator", "(Lorg/json/JSONObject;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/TriggerOperator;", "")]
        public static unsafe TriggerOperator OptTriggerOperator(JSONObject obj, string key)
        {
            // The key becomes a local Java string; the finally block deletes it and keeps obj
            // reachable until the static call has returned or thrown.
            IntPtr nativeKey = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(obj == null ? IntPtr.Zero : obj.Handle);
                args[1] = new JniArgumentValue(nativeKey);
                var result = _members.StaticMethods.InvokeObjectMethod("optTriggerOperator.(Lorg/json/JSONObject;Ljava/lang/String;)Lcom/evvador/android/sdk/inapp/evaluation/TriggerOperator;", args);
                return GetObject<TriggerOperator>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
                GC.KeepAlive(obj);
            }
        }
    }
}
