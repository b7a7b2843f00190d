/*
 * Lets managed code hold and call a Java object that implements the fetch-variables callback
 * interface, and lets Java calls on that interface reach a managed object. The constructor first
 * checks the handle's Java type. It then keeps a global reference to the object's runtime class,
 * which OnVariablesFetched uses to look up and cache the method ID before calling through JNI.
 * Dispose releases that class reference. The static delegate path runs the other way, turning a
 * Java call into a call on the managed peer.
 */
using System;
using Android.Runtime;
using Com.Evvador.Android.Sdk.Variables.Callbacks;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Variables.Callbacks;

[Register("com/evvador/android/sdk/variables/callbacks/FetchVariablesCallback", DoNotGenerateAcw = true)]
internal class IFetchVariablesCallbackInvoker : Java.Lang.Object, IFetchVariablesCallback
{
    static readonly JniPeerMembers _members = new XAPeerMembers("com/evvador/android/sdk/variables/callbacks/FetchVariablesCallback", typeof(IFetchVariablesCallbackInvoker));

    static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Created on the first GetOnVariablesFetched_ZHandler call and reused after that by every
    /// instance.
    /// </summary>
    static Delegate cb_onVariablesFetched_Z;

    /// <summary>
    /// Global reference to the object's concrete class, owned by this instance and reset to zero in
    /// Dispose.
    /// </summary>
    IntPtr class_ref;
    /// <summary>
    /// Method ID looked up on the first OnVariablesFetched call and reused by this instance after
    /// that.
    /// </summary>
    IntPtr id_onVariablesFetched_Z;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => class_ref;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    public static IFetchVariablesCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
    {
        return Java.Lang.Object.GetObject<IFetchVariablesCallback>(handle, transfer);
    }

    static IntPtr Validate(IntPtr handle)
    {
        // Runs before the base constructor, so a handle whose Java object does not implement the
        // interface is rejected before this wrapper takes ownership of it.
        if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.evvador.android.sdk.variables.callbacks.FetchVariablesCallback'.");
        return handle;
    }

    protected override void Dispose(bool disposing)
    {
        if (class_ref != IntPtr.Zero)
            JNIEnv.DeleteGlobalRef(class_ref);
        class_ref = IntPtr.Zero;
        base.Dispose(disposing);
    }

    public IFetchVariablesCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
    {
        // A local reference does not outlive the current JNI frame, so it is promoted to a global
        // one and the local reference is dropped at once.
        IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
        class_ref = JNIEnv.NewGlobalRef(local_ref);
        JNIEnv.DeleteLocalRef(local_ref);
    }

    static Delegate GetOnVariablesFetched_ZHandler()
    {
        if (cb_onVariablesFetched_Z == null)
            cb_onVariablesFetched_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_OnVariablesFetched_Z);
        return cb_onVariablesFetched_Z;
    }

    static void n_OnVariablesFetched_Z(IntPtr jnienv, IntPtr native__this, bool p0)
    {
        var __this = Java.Lang.Object.GetObject<IFetchVariablesCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        __this.OnVariablesFetched(p0);
    }

    public unsafe void OnVariablesFetched(bool p0)
    {
        // The lookup uses the object's concrete class rather than the interface; "(Z)V" means one
        // boolean in and nothing returned.
        if (id_onVariablesFetched_Z == IntPtr.Zero)
            id_onVariablesFetched_Z = JNIEnv.GetMethodID(class_ref, "onVariablesFetched", "(Z)V");
        JValue* __args = stackalloc JValue[1];
        __args[0] = new JValue(p0);
        JNIEnv.CallVoidMethod(Handle, id_onVariablesFetched_Z, __args);
    }
}
