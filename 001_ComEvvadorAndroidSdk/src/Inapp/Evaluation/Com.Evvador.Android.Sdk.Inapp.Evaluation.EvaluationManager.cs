/*
 * Wraps a Java in-app evaluation object so managed code can drive it over JNI. Each public member
 * packs its arguments into a stack array of JNI values and calls the matching Java method through
 * the shared peer-member cache. Java results are then turned back into managed objects.
 * Collections and strings first become JNI local references, which each call deletes in its
 * finally block once Java has returned. The four collaborators given to the constructor are held
 * only on the Java side, and the two header callbacks let the object serve as a network headers
 * listener.
 */
using System;
using Android.Locations;
using Android.Runtime;
using Java.Interop;
using Org.Json;
using System.Collections.Generic;
using Com.Evvador.Android.Sdk.Network;
using Com.Evvador.Android.Sdk.Inapp.Store.Preference;

namespace Com.Evvador.Android.Sdk.Inapp.Evaluation
{
    [Register("com/evvador/android/sdk/inapp/evaluation/EvaluationManager", DoNotGenerateAcw = true)]
    public sealed class EvaluationManager : Java.Lang.Object, INetworkHeadersListener
    {
        /// <summary>
        /// Caches the Java class and its method IDs, looked up by the "name.signature" strings
        /// passed to each call. A string that differs from the Java declaration makes the lookup
        /// fail when the call runs, not when the code is built.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/inapp/evaluation/EvaluationManager", typeof(EvaluationManager));

        /// <summary>
        /// Raw handle of the Java class, for code that needs the class reference rather than an
        /// instance.
        /// </summary>
        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
        /// managed type this peer stands for.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists, such as one handed back
        /// from Java. The transfer value says whether this wrapper takes over the given reference.
        /// </summary>
        internal EvaluationManager(nint javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/evvador/android/sdk/inapp/evaluation/TriggersMatcher;Lcom/evvador/android/sdk/inapp/TriggerManager;Lcom/evvador/android/sdk/inapp/evaluation/LimitsMatcher;Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;)V", "")]
        public unsafe EvaluationManager(
            TriggersMatcher triggersMatcher,
            TriggerManager triggersManager,
            LimitsMatcher limitsMatcher,
            StoreRegistry storeRegistry)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Lcom/evvador/android/sdk/inapp/evaluation/TriggersMatcher;Lcom/evvador/android/sdk/inapp/TriggerManager;Lcom/evvador/android/sdk/inapp/evaluation/LimitsMatcher;Lcom/evvador/android/sdk/inapp/store/preference/StoreRegistry;)V";

            // A handle is already set when Java created this object and is only activating its
            // managed peer. Going on would build a second Java instance, so construction stops
            // here.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                // A null collaborator is passed as a null Java reference, and the Java constructor
                // decides what to do with it.
                args[0] = new JniArgumentValue(triggersMatcher == null ? IntPtr.Zero : triggersMatcher.Handle);
                args[1] = new JniArgumentValue(triggersManager == null ? IntPtr.Zero : triggersManager.Handle);
                args[2] = new JniArgumentValue(limitsMatcher == null ? IntPtr.Zero : limitsMatcher.Handle);
                args[3] = new JniArgumentValue(storeRegistry == null ? IntPtr.Zero : storeRegistry.Handle);
                // Creation is split in two: StartCreateInstance allocates the Java object and
                // SetHandle takes over its local reference. Only then does FinishCreateInstance
                // run the Java constructor, so this wrapper already owns the handle while Java
                // builds the object.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the JNI call has returned. Otherwise
                // one could be collected mid-call and its handle released while Java still reads
                // it.
                GC.KeepAlive(triggersMatcher);
                GC.KeepAlive(triggersManager);
                GC.KeepAlive(limitsMatcher);
                GC.KeepAlive(storeRegistry);
            }
        }

        [Register("evaluateOnAppLaunchedClientSide", "(Ljava/util/Map;Landroid/location/Location;)Lorg/json/JSONArray;", "")]
        public unsafe JSONArray EvaluateOnAppLaunchedClientSide(
            IDictionary<string, Java.Lang.Object> eventProperties,
            Location userLocation)
        {
            // Converts the dictionary to a java.util.Map local reference. The finally block
            // deletes it, because local references pile up until the thread returns to Java and
            // their number is limited.
            nint nativeEventProperties = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(eventProperties);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeEventProperties);
                args[1] = new JniArgumentValue(userLocation == null ? IntPtr.Zero : userLocation.Handle);
                // Nonvirtual dispatch calls this exact Java method, and since the class is sealed
                // there is no override to reach.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("evaluateOnAppLaunchedClientSide.(Ljava/util/Map;Landroid/location/Location;)Lorg/json/JSONArray;", this, args);
                // Wraps the returned JSONArray and takes over its local reference; a null Java
                // result yields null.
                return GetObject<JSONArray>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes only the argument reference made here; the returned array was wrapped
                // from a separate reference.
                JNIEnv.DeleteLocalRef(nativeEventProperties);
                GC.KeepAlive(eventProperties);
                GC.KeepAlive(userLocation);
            }
        }

        [Register("evaluateOnAppLaunchedServerSide", "(Ljava/util/List;Ljava/util/Map;Landroid/location/Location;)Lorg/json/JSONArray;", "")]
        public unsafe JSONArray EvaluateOnAppLaunchedServerSide(
            IList<JSONObject> appLaunchedNotifs,
            IDictionary<string, Java.Lang.Object> eventProperties,
            Location userLocation)
        {
            // The notification list and the property map become two separate local references,
            // each deleted in the finally block.
            nint nativeAppLaunchedNotifs = JavaList<JSONObject>.ToLocalJniHandle(appLaunchedNotifs);
            nint nativeEventProperties = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(eventProperties);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeAppLaunchedNotifs);
                args[1] = new JniArgumentValue(nativeEventProperties);
                args[2] = new JniArgumentValue(userLocation == null ? IntPtr.Zero : userLocation.Handle);
                // Slots must follow the signature order (List, Map, Location), because JNI does
                // not check the types and Java would read the wrong object in each slot.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("evaluateOnAppLaunchedServerSide.(Ljava/util/List;Ljava/util/Map;Landroid/location/Location;)Lorg/json/JSONArray;", this, args);
                return GetObject<JSONArray>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeAppLaunchedNotifs);
                JNIEnv.DeleteLocalRef(nativeEventProperties);
                GC.KeepAlive(appLaunchedNotifs);
                GC.KeepAlive(eventProperties);
                GC.KeepAlive(userLocation);
            }
        }

        [Register("evaluateOnChargedEvent", "(Ljava/util/Map;Ljava/util/List;Landroid/location/Location;)Lorg/json/JSONArray;", "")]
        public unsafe JSONArray EvaluateOnChargedEvent(
            IDictionary<string, Java.Lang.Object> details,
            IList<IDictionary<string, Java.Lang.Object>> items,
            Location userLocation)
        {
            nint nativeDetails = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(details);
            nint nativeItems = JavaList<IDictionary<string, Java.Lang.Object>>.ToLocalJniHandle(items);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeDetails);
                args[1] = new JniArgumentValue(nativeItems);
                args[2] = new JniArgumentValue(userLocation == null ? IntPtr.Zero : userLocation.Handle);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("evaluateOnChargedEvent.(Ljava/util/Map;Ljava/util/List;Landroid/location/Location;)Lorg/json/JSONArray;", this, args);
                return GetObject<JSONArray>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeDetails);
                JNIEnv.DeleteLocalRef(nativeItems);
                GC.KeepAlive(details);
                GC.KeepAlive(items);
                GC.KeepAlive(userLocation);
            }
        }

        [Register("evaluateOnEvent", "(Ljava/lang/String;Ljava/util/Map;Landroid/location/Location;)Lorg/json/JSONArray;", "")]
        public unsafe JSONArray EvaluateOnEvent(
            string eventName,
            IDictionary<string, Java.Lang.Object> eventProperties,
            Location userLocation)
        {
            // The event name goes to Java as a new java.lang.String local reference, released
            // after the call.
            nint nativeEventName = JNIEnv.NewString(eventName);
            nint nativeEventProperties = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(eventProperties);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeEventName);
                args[1] = new JniArgumentValue(nativeEventProperties);
                args[2] = new JniArgumentValue(userLocation == null ? IntPtr.Zero : userLocation.Handle);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("evaluateOnEvent.(Ljava/lang/String;Ljava/util/Map;Landroid/location/Location;)Lorg/json/JSONArray;", this, args);
                return GetObject<JSONArray>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeEventName);
                JNIEnv.DeleteLocalRef(nativeEventProperties);
                GC.KeepAlive(eventProperties);
                GC.KeepAlive(userLocation);
            }
        }

        [Register("loadSuppressedCSAndEvaluatedSSInAppsIds", "()V", "")]
        public unsafe void LoadSuppressedCSAndEvaluatedSSInAppsIds()
        {
            // Takes no arguments, so a null argument pointer is passed; nothing is returned to the
            // managed side.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("loadSuppressedCSAndEvaluatedSSInAppsIds.()V", this, null);
        }

        [Register("matchWhenLimitsBeforeDisplay", "(Ljava/util/List;Ljava/lang/String;)Z", "")]
        public unsafe bool MatchWhenLimitsBeforeDisplay(IList<LimitAdapter> listOfLimitAdapter, string campaignId)
        {
            nint nativeList = JavaList<LimitAdapter>.ToLocalJniHandle(listOfLimitAdapter);
            nint nativeCampaignId = JNIEnv.NewString(campaignId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeList);
                args[1] = new JniArgumentValue(nativeCampaignId);
                // The Java boolean comes back directly as a managed bool, so there is no result
                // reference to wrap. Only the two argument references are deleted.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("matchWhenLimitsBeforeDisplay.(Ljava/util/List;Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeList);
                JNIEnv.DeleteLocalRef(nativeCampaignId);
                GC.KeepAlive(listOfLimitAdapter);
            }
        }

        [Register("onAttachHeaders", "(Lcom/evvador/android/sdk/network/EndpointId;)Lorg/json/JSONObject;", "")]
        public unsafe JSONObject OnAttachHeaders(EndpointId endpointId)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(endpointId == null ? IntPtr.Zero : endpointId.Handle);
                // Abstract dispatch resolves the method through the Java object's class at call
                // time, as for an interface method, unlike the nonvirtual calls above. This is the
                // INetworkHeadersListener side of the object, and a null result yields null.
                JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("onAttachHeaders.(Lcom/evvador/android/sdk/network/EndpointId;)Lorg/json/JSONObject;", this, args);
                return GetObject<JSONObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(endpointId);
            }
        }

        [Register("onSentHeaders", "(Lorg/json/JSONObject;Lcom/evvador/android/sdk/network/EndpointId;)V", "")]
        public unsafe void OnSentHeaders(JSONObject allHeaders, EndpointId endpointId)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(allHeaders == null ? IntPtr.Zero : allHeaders.Handle);
                args[1] = new JniArgumentValue(endpointId == null ? IntPtr.Zero : endpointId.Handle);
                // Passes the headers that were sent together with their endpoint; nothing comes
                // back.
                _members.InstanceMethods.InvokeAbstractVoidMethod("onSentHeaders.(Lorg/json/JSONObject;Lcom/evvador/android/sdk/network/EndpointId;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(allHeaders);
                GC.KeepAlive(endpointId);
            }
        }
    }
}
