/*
 * Wraps the Java class LegacyIdentityRepo so that .NET code can create it and call its IdentitySet
 * getter and hasIdentity method through JNI, using the shared _members table to look up and invoke
 * the Java members. Calls also run the other way: each static n_ method is a callback that the
 * Java side reaches through the handler named in a Register attribute, and it forwards to the
 * managed virtual member so that a .NET subclass can override it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Login {
  [global::Android.Runtime.Register ("com/evvador/android/sdk/login/LegacyIdentityRepo", DoNotGenerateAcw = true)]
  public class LegacyIdentityRepo : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Login.IIdentityRepo {
    /// <summary>
    /// All constructor and method calls below are resolved against the Java class named here, so
    /// that string must match the Java class exactly.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/login/LegacyIdentityRepo", typeof (LegacyIdentityRepo));

    internal static IntPtr class_ref {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// The runtime uses this constructor when it wraps a Java instance that already exists, taking
    /// or sharing the handle as transfer says.
    /// </summary>
    protected LegacyIdentityRepo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register (".ctor", "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
    public unsafe LegacyIdentityRepo (global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      const string __id = "(Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";

      // A handle is already present when the Java object was created first, so creating a second
      // Java instance here would duplicate it.
      if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
        return;

      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null config is passed to Java as a null reference.
        __args [0] = new JniArgumentValue (config == null ? IntPtr.Zero : config.Handle);
        var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
        // The wrapper takes ownership of the new local reference before FinishCreateInstance runs
        // against this.
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
      } finally {
        // Keeps config alive until the JNI call that used its handle has returned.
        GC.KeepAlive (config);
      }
    }

    static Delegate cb_getIdentitySet;

    static Delegate GetGetIdentitySetHandler ()
    {
      // The delegate is built on first request and cached, so later registrations reuse it.
      if (cb_getIdentitySet == null)
        cb_getIdentitySet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentitySet);
      return cb_getIdentitySet;
    }

    /// <summary>
    /// Looks up the managed peer for the Java this and returns the getter's result as a new local
    /// JNI handle.
    /// </summary>
    static IntPtr n_GetIdentitySet (IntPtr jnienv, IntPtr native__this)
    {
      var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LegacyIdentityRepo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.IdentitySet);
    }

    public virtual unsafe global::Com.Evvador.Android.Sdk.Login.IdentitySet IdentitySet {
      [global::Android.Runtime.Register ("getIdentitySet", "()Lcom/evvador/android/sdk/login/IdentitySet;", "GetGetIdentitySetHandler")]
      get {
        const string __id = "getIdentitySet.()Lcom/evvador/android/sdk/login/IdentitySet;";

        try {
          // Virtual dispatch lets a Java subclass override getIdentitySet.
          var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
          // TransferLocalRef lets the returned wrapper own and release the local reference.
          return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.IdentitySet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    static Delegate cb_hasIdentity_Ljava_lang_String_;

    static Delegate GetHasIdentity_Ljava_lang_String_Handler ()
    {
      if (cb_hasIdentity_Ljava_lang_String_ == null)
        cb_hasIdentity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasIdentity_Ljava_lang_String_);
      return cb_hasIdentity_Ljava_lang_String_;
    }

    static bool n_HasIdentity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_Key)
    {
      var __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Login.LegacyIdentityRepo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Converts the Java string to a .NET string without taking ownership of the caller's
      // reference.
      var Key = JNIEnv.GetString (native_Key, JniHandleOwnership.DoNotTransfer);
      return __this.HasIdentity (Key);
    }

    [global::Android.Runtime.Register ("hasIdentity", "(Ljava/lang/String;)Z", "GetHasIdentity_Ljava_lang_String_Handler")]
    public virtual unsafe bool HasIdentity (string Key)
    {
      const string __id = "hasIdentity.(Ljava/lang/String;)Z";
      // The local Java string is deleted in finally, so it is released even when the call throws.
      IntPtr native_Key = JNIEnv.NewString (Key);

      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_Key);
        var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
        return __rm;
      } finally {
        JNIEnv.DeleteLocalRef (native_Key);
      }
    }
  }
}
