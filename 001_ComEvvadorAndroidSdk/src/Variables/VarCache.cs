/*
 * Wraps the Java VarCache class so that managed code can construct it, read and write its merged
 * field and call its variable-cache methods. It also lets managed subclasses override those
 * methods. Each public member follows one pattern: marshal the arguments into JNI handles, then
 * invoke the Java method by its name-and-signature key through the shared peer members. The result
 * is then wrapped, temporary local references are freed, and managed arguments are kept alive.
 * Each n_ method is the reverse path, taken when Java calls a method that a managed subclass
 * overrides. It recovers the managed peer, converts the arguments and returns any result as a new
 * local reference. The static delegates behind those paths are each built once, on first request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Evvador.Android.Sdk.Variables;

[Register("com/evvador/android/sdk/variables/VarCache", DoNotGenerateAcw = true)]
public partial class VarCache : Java.Lang.Object
{
    /// <summary>
    /// Peer-member table keyed by the Java class name; every field access, method call and
    /// constructor call in this class resolves through it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/variables/VarCache", typeof(VarCache));

    /// <summary>
    /// One delegate per overridable method, each created by its handler-getter on first request and
    /// reused after that.
    /// </summary>
    static Delegate cb_getDefineVarsData;
    static Delegate cb_clearUserContent;
    static Delegate cb_getMergedValue_Ljava_lang_String_;
    static Delegate cb_getVariable_Ljava_lang_String_;
    static Delegate cb_loadDiffs;
    static Delegate cb_loadDiffsAndTriggerHandlers;
    static Delegate cb_registerVariable_Lcom_evvador_android_sdk_variables_Var_;
    static Delegate cb_setGlobalCallbacksRunnable_Ljava_lang_Runnable_;
    static Delegate cb_updateDiffsAndTriggerHandlers_Ljava_util_Map_;

    /// <summary>
    /// Reads and writes the Java field merged directly by name and type, without running any Java
    /// method.
    /// </summary>
    [Register("merged")]
    public Java.Lang.Object Merged
    {
        // The field read yields a local reference that GetObject takes over and releases.
        get => GetObject<Java.Lang.Object>(_members.InstanceFields.GetObjectValue("merged.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef)!;
        set
        {
            // The temporary local reference is deleted in finally whether or not the write
            // succeeds, because the Java field keeps its own reference to the object.
            var value_ = JNIEnv.ToLocalJniHandle(value);
            try
            {
                JniPeerMembers.InstanceFields.SetValue("merged.Ljava/lang/Object;", this, new JniObjectReference(value_));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(value_);
            }
        }
    }

    /// <summary>
    /// Handle of the Java class object, resolved through the peer-member table.
    /// </summary>
    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override System.Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Used when the runtime wraps an existing Java instance; transfer decides whether this wrapper
    /// takes over the handle.
    /// </summary>
    protected VarCache(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [Register(".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Landroid/content/Context;)V", "")]
    public unsafe VarCache(EvvaDorInstanceConfig config, global::Android.Content.Context ctx) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        const string __id = "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;Landroid/content/Context;)V";

        // Handle is already set when the Java object exists and this managed peer is being
        // attached to it, so no second Java object is created.
        if (Handle != IntPtr.Zero)
            return;

        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            // Null arguments reach the Java constructor as null references.
            __args[0] = new JniArgumentValue(config == null ? IntPtr.Zero : config.Handle);
            __args[1] = new JniArgumentValue(ctx == null ? IntPtr.Zero : ((Java.Lang.Object)ctx).Handle);
            // StartCreateInstance creates the Java object and FinishCreateInstance runs its
            // constructor. SetHandle sits between the two so that the peer is registered before
            // Java constructor code can call back into managed overrides.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }
        finally
        {
            // Keeps config and ctx reachable until the Java constructor has returned.
            System.GC.KeepAlive(config);
            System.GC.KeepAlive(ctx);
        }
    }

    static Delegate GetGetDefineVarsDataHandler()
    {
        if (cb_getDefineVarsData == null)
            cb_getDefineVarsData = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDefineVarsData);
        return cb_getDefineVarsData;
    }

    /// <summary>
    /// Java-to-managed path for getDefineVarsData: it reads the possibly overridden DefineVarsData
    /// property and returns a new local reference for Java to own.
    /// </summary>
    static IntPtr n_GetDefineVarsData(IntPtr jnienv, IntPtr native__this)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return JNIEnv.ToLocalJniHandle(__this.DefineVarsData);
    }

    /// <summary>
    /// Virtual so that a managed subclass can override it; Java calls then reach the override
    /// through n_GetDefineVarsData.
    /// </summary>
    public virtual unsafe Org.Json.JSONObject DefineVarsData
    {
        [Register("getDefineVarsData", "()Lorg/json/JSONObject;", "GetGetDefineVarsDataHandler")]
        get
        {
            const string __id = "getDefineVarsData.()Lorg/json/JSONObject;";
            // The Java getter takes no arguments, so null is passed for the argument block.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return GetObject<Org.Json.JSONObject>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }

    static Delegate GetClearUserContentHandler()
    {
        if (cb_clearUserContent == null)
            cb_clearUserContent = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ClearUserContent);
        return cb_clearUserContent;
    }

    static void n_ClearUserContent(IntPtr jnienv, IntPtr native__this)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.ClearUserContent();
    }

    [Register("clearUserContent", "()V", "GetClearUserContentHandler")]
    public virtual unsafe void ClearUserContent()
    {
        const string __id = "clearUserContent.()V";
        // A virtual invocation runs a Java override if the object's class has one.
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
    }

    static Delegate GetGetMergedValue_Ljava_lang_String_Handler()
    {
        if (cb_getMergedValue_Ljava_lang_String_ == null)
            cb_getMergedValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetMergedValue_Ljava_lang_String_);
        return cb_getMergedValue_Ljava_lang_String_;
    }

    static IntPtr n_GetMergedValue_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_variableName)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The Java string is borrowed and copied into a managed string; Java keeps ownership of
        // the original.
        var variableName = JNIEnv.GetString(native_variableName, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(__this.GetMergedValue(variableName));
    }

    [Register("getMergedValue", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGetMergedValue_Ljava_lang_String_Handler")]
    public virtual unsafe Java.Lang.Object GetMergedValue(string variableName)
    {
        const string __id = "getMergedValue.(Ljava/lang/String;)Ljava/lang/Object;";
        // The name is copied into a new local Java string, which the finally block deletes even if
        // the call throws.
        IntPtr native_variableName = JNIEnv.NewString(variableName);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_variableName);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // TransferLocalRef makes the wrapper take over and release the returned local
            // reference.
            return GetObject<Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(native_variableName);
        }
    }

    static Delegate GetGetVariable_Ljava_lang_String_Handler()
    {
        if (cb_getVariable_Ljava_lang_String_ == null)
            cb_getVariable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetVariable_Ljava_lang_String_);
        return cb_getVariable_Ljava_lang_String_;
    }

    static IntPtr n_GetVariable_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_name)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var name = JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(__this.GetVariable(name));
    }

    [Register("getVariable", "(Ljava/lang/String;)Lcom/evvador/android/sdk/variables/Var;", "GetGetVariable_Ljava_lang_String_Handler")]
    [JavaTypeParameters(new string[] { "T" })]
    public virtual unsafe Var GetVariable(string name)
    {
        // T is erased in the JNI signature, so the Java method always returns the raw Var type
        // whatever T is.
        const string __id = "getVariable.(Ljava/lang/String;)Lcom/evvador/android/sdk/variables/Var;";
        IntPtr native_name = JNIEnv.NewString(name);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_name);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
            // The returned Var is wrapped by taking over the local reference, as in
            // GetMergedValue.
            return GetObject<Var>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(native_name);
        }
    }

    static Delegate GetLoadDiffsHandler()
    {
        if (cb_loadDiffs == null)
            cb_loadDiffs = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_LoadDiffs);
        return cb_loadDiffs;
    }

    static void n_LoadDiffs(IntPtr jnienv, IntPtr native__this)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.LoadDiffs();
    }

    [Register("loadDiffs", "()V", "GetLoadDiffsHandler")]
    public virtual unsafe void LoadDiffs()
    {
        const string __id = "loadDiffs.()V";
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
    }

    static Delegate GetLoadDiffsAndTriggerHandlersHandler()
    {
        if (cb_loadDiffsAndTriggerHandlers == null)
            cb_loadDiffsAndTriggerHandlers = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_LoadDiffsAndTriggerHandlers);
        return cb_loadDiffsAndTriggerHandlers;
    }

    static void n_LoadDiffsAndTriggerHandlers(IntPtr jnienv, IntPtr native__this)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.LoadDiffsAndTriggerHandlers();
    }

    [Register("loadDiffsAndTriggerHandlers", "()V", "GetLoadDiffsAndTriggerHandlersHandler")]
    public virtual unsafe void LoadDiffsAndTriggerHandlers()
    {
        const string __id = "loadDiffsAndTriggerHandlers.()V";
        _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
    }

    static Delegate GetRegisterVariable_Lcom_evvador_android_sdk_variables_Var_Handler()
    {
        if (cb_registerVariable_Lcom_evvador_android_sdk_variables_Var_ == null)
            cb_registerVariable_Lcom_evvador_android_sdk_variables_Var_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_RegisterVariable_Lcom_evvador_android_sdk_variables_Var_);
        return cb_registerVariable_Lcom_evvador_android_sdk_variables_Var_;
    }

    static void n_RegisterVariable_Lcom_evvador_android_sdk_variables_Var_(IntPtr jnienv, IntPtr native__this, IntPtr native_var)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The Var argument is borrowed rather than owned; a null Java reference gives a null Var.
        var @var = GetObject<Var>(native_var, JniHandleOwnership.DoNotTransfer);
        __this.RegisterVariable(@var);
    }

    [Register("registerVariable", "(Lcom/evvador/android/sdk/variables/Var;)V", "GetRegisterVariable_Lcom_evvador_android_sdk_variables_Var_Handler")]
    public virtual unsafe void RegisterVariable(Var @var)
    {
        const string __id = "registerVariable.(Lcom/evvador/android/sdk/variables/Var;)V";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The handle is passed as is, and GC.KeepAlive in finally keeps @var reachable until
            // Java has received it.
            __args[0] = new JniArgumentValue(@var == null ? IntPtr.Zero : @var.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            System.GC.KeepAlive(@var);
        }
    }

    static Delegate GetSetGlobalCallbacksRunnable_Ljava_lang_Runnable_Handler()
    {
        if (cb_setGlobalCallbacksRunnable_Ljava_lang_Runnable_ == null)
            cb_setGlobalCallbacksRunnable_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetGlobalCallbacksRunnable_Ljava_lang_Runnable_);
        return cb_setGlobalCallbacksRunnable_Ljava_lang_Runnable_;
    }

    static void n_SetGlobalCallbacksRunnable_Ljava_lang_Runnable_(IntPtr jnienv, IntPtr native__this, IntPtr native_runnable)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The runnable handle is borrowed and wrapped through the IRunnable interface.
        var runnable = GetObject<IRunnable>(native_runnable, JniHandleOwnership.DoNotTransfer);
        __this.SetGlobalCallbacksRunnable(runnable);
    }

    [Register("setGlobalCallbacksRunnable", "(Ljava/lang/Runnable;)V", "GetSetGlobalCallbacksRunnable_Ljava_lang_Runnable_Handler")]
    public virtual unsafe void SetGlobalCallbacksRunnable(IRunnable runnable)
    {
        const string __id = "setGlobalCallbacksRunnable.(Ljava/lang/Runnable;)V";
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // The interface value is cast to Java.Lang.Object to reach Handle, so the runnable
            // must be a Java-backed object for the cast to succeed.
            __args[0] = new JniArgumentValue(runnable == null ? IntPtr.Zero : ((Java.Lang.Object)runnable).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            System.GC.KeepAlive(runnable);
        }
    }

    static Delegate GetUpdateDiffsAndTriggerHandlers_Ljava_util_Map_Handler()
    {
        if (cb_updateDiffsAndTriggerHandlers_Ljava_util_Map_ == null)
            cb_updateDiffsAndTriggerHandlers_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_UpdateDiffsAndTriggerHandlers_Ljava_util_Map_);
        return cb_updateDiffsAndTriggerHandlers_Ljava_util_Map_;
    }

    static void n_UpdateDiffsAndTriggerHandlers_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_diffs)
    {
        var __this = GetObject<VarCache>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The borrowed Java map is wrapped as a JavaDictionary over the same handle, so reads go
        // through to the Java map.
        var diffs = JavaDictionary<string, Java.Lang.Object>.FromJniHandle(native_diffs, JniHandleOwnership.DoNotTransfer);
        __this.UpdateDiffsAndTriggerHandlers(diffs);
    }

    [Register("updateDiffsAndTriggerHandlers", "(Ljava/util/Map;)V", "GetUpdateDiffsAndTriggerHandlers_Ljava_util_Map_Handler")]
    public virtual unsafe void UpdateDiffsAndTriggerHandlers(IDictionary<string, Java.Lang.Object> diffs)
    {
        const string __id = "updateDiffsAndTriggerHandlers.(Ljava/util/Map;)V";
        // diffs is turned into a local reference to a Java Map, which finally deletes even if the
        // call throws.
        IntPtr native_diffs = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(diffs);
        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_diffs);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(native_diffs);
            // Keeps diffs reachable until the Java call that uses its map has returned.
            System.GC.KeepAlive(diffs);
        }
    }
}
