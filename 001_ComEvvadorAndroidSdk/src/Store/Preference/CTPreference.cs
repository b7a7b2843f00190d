/*
 * Exposes a Java key-value preference store to C# by forwarding each call over JNI to the Java
 * class registered on this type. The static member table _members resolves the Java class, the
 * constructor and the method IDs for the whole type. Each method that takes arguments turns its C#
 * values into JNI local references in a stack buffer, calls the Java method through virtual
 * dispatch, converts any result back, and frees the local references in a finally block. An
 * instance must come from the public constructor, or wrap an existing Java handle, before any read
 * or write. Reads pass a fallback value to Java, and the Immediate variants of writes and removes
 * call separate Java methods whose differing behaviour lives on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Evvador.Android.Sdk.Store.Preference {
  /// <summary>
  /// Maps this type to the named Java class, which already exists on the Java side, so no Java
  /// wrapper class is created for it; the slash-separated name must match the Java class exactly or
  /// lookups fail at run time.
  /// </summary>
  [global::Android.Runtime.RegisterAttribute("com/evvador/android/sdk/store/preference/CTPreference", DoNotGenerateAcw=true)]
  public sealed class CTPreference : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference {
    /// <summary>
    /// One table per type, shared by all instances; it looks up and caches the Java class and
    /// method IDs by the id strings used below, so each method resolves its ID once rather than on
    /// every call.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/store/preference/CTPreference", typeof (CTPreference));

    /// <summary>
    /// Raw JNI handle of the Java class, for other binding code in this assembly that needs the
    /// class reference rather than an instance.
    /// </summary>
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      // Hands the base class this type's member table, so inherited members resolve against this
      // Java class.
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      // Returns the Java class at which this binding's members are defined; the base uses it
      // together with ThresholdType when it decides how to dispatch calls.
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      // The managed counterpart of ThresholdClass, recorded in the same member table.
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used when the runtime wraps a Java instance that already exists; transfer tells the base
    /// whether this wrapper takes over the reference, for example TransferLocalRef, or only borrows
    /// it.
    /// </summary>
    internal CTPreference (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/constructor[@name='CTPreference' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
    [Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
    public unsafe CTPreference (global::Android.Content.Context? context, string? prefName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means a Java peer is already attached, for example when Java itself
      // created the object; creating a second Java object here would leave one of the two
      // orphaned.
      if (Handle != IntPtr.Zero)
        return;

      // The Java string is a local reference that this constructor owns, so it is deleted in the
      // finally block whether or not construction succeeds.
      var native_prefName = JNIEnv.NewString (prefName);
      try {
        // The two-slot argument buffer lives on the stack and is only valid inside this method,
        // which is all the JNI call needs.
        var __args = stackalloc JniArgumentValue [2];
        // A null context is passed to Java as a null reference (IntPtr.Zero); otherwise the handle
        // of the context's Java peer is used.
        __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
        __args [1] = new JniArgumentValue (native_prefName);
        // Starts creating the Java object with the constructor signature given here, which must
        // match a Java constructor taking a Context and a String.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
        // Binds the new Java object to this wrapper before construction finishes, and takes
        // ownership of the returned local reference so the wrapper keeps it beyond this method.
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        // Completes construction with the same signature and arguments; it must follow SetHandle,
        // because it works on the handle already bound to this wrapper.
        _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
      } finally {
        // Local references count against a limited per-thread table, so freeing them here keeps
        // repeated construction from exhausting it, even when the Java constructor throws.
        JNIEnv.DeleteLocalRef (native_prefName);
        // Keeps the managed context reachable until the JNI call has returned, so its handle,
        // already copied into the argument buffer, cannot be released part-way through the call.
        GC.KeepAlive (context);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='isEmpty' and count(parameter)=0]"
    public unsafe bool IsEmpty {
      [Register ("isEmpty", "()Z", "")]
      get {
        // The id joins the Java method name with its JNI signature ()Z, meaning no arguments and a
        // boolean result, and serves as the cache key for the method ID.
        const string __id = "isEmpty.()Z";
        // No arguments are needed, so null is passed in place of an argument buffer.
        return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='changePreferenceName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("changePreferenceName", "(Ljava/lang/String;)V", "")]
    public unsafe void ChangePreferenceName (string? prefName)
    {
      // Only the preference name is passed; this wrapper keeps no state of its own, so whatever
      // the rename affects is held in the Java object.
      const string __id = "changePreferenceName.(Ljava/lang/String;)V";
      var native_prefName = JNIEnv.NewString (prefName);
      try {
        var __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_prefName);
        // Called for its effect alone; a Java exception thrown here surfaces as a managed
        // exception, and the finally block still frees the string reference.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_prefName);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='readAll' and count(parameter)=0]"
    [Register ("readAll", "()Ljava/util/Map;", "")]
    public unsafe global::System.Collections.Generic.IDictionary<string, object>? ReadAll ()
    {
      const string __id = "readAll.()Ljava/util/Map;";
      // The Java method returns a java.util.Map as a local reference, which the next line takes
      // over.
      var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
      // Wraps the returned map as a C# dictionary and takes ownership of its local reference; the
      // nullable return type allows Java to return no map at all.
      return JavaDictionary<string, object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='readBoolean' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
    [Register ("readBoolean", "(Ljava/lang/String;Z)Z", "")]
    public unsafe bool ReadBoolean (string? key, bool @default)
    {
      // The signature (Ljava/lang/String;Z)Z takes a String key and a boolean default and returns
      // a boolean, so the argument buffer must hold those two values in that order.
      const string __id = "readBoolean.(Ljava/lang/String;Z)Z";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        // The fallback value goes to Java unchanged; which value comes back for a missing key is
        // decided by the Java method, not by this wrapper.
        __args [1] = new JniArgumentValue (@default);
        // A primitive boolean result needs no reference cleanup, so only the key is freed below.
        var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
        return __rm;
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='readFloat' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
    [Register ("readFloat", "(Ljava/lang/String;F)F", "")]
    public unsafe float ReadFloat (string? key, float @default)
    {
      // The same pattern as ReadBoolean, with a float default and result (F in the signature).
      const string __id = "readFloat.(Ljava/lang/String;F)F";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (@default);
        // The float comes back by value through the Single-typed invoke, matching the F return
        // type in the signature.
        var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
        return __rm;
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='readInt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
    [Register ("readInt", "(Ljava/lang/String;I)I", "")]
    public unsafe int ReadInt (string? key, int @default)
    {
      const string __id = "readInt.(Ljava/lang/String;I)I";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (@default);
        // The int result needs no conversion beyond the Int32 invoke.
        var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
        return __rm;
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='readLong' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
    [Register ("readLong", "(Ljava/lang/String;J)J", "")]
    public unsafe long ReadLong (string? key, long @default)
    {
      // J in the signature is the JNI code for a 64-bit long, matching the C# long parameter and
      // result.
      const string __id = "readLong.(Ljava/lang/String;J)J";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (@default);
        // The Int64 invoke must match the J return type; a mismatched invoke would call Java with
        // the wrong return kind.
        var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
        return __rm;
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='readString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
    [Register ("readString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
    public unsafe string? ReadString (string? key, string? @default)
    {
      // Both the key and the default are Java strings here, so two local references are created
      // and both must be freed.
      const string __id = "readString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
      var native_key = JNIEnv.NewString (key);
      // The default is itself a Java String reference and, unlike the primitive defaults above,
      // needs its own cleanup.
      var native_default = JNIEnv.NewString (@default);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_default);
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        // Converts the returned Java string to a C# string and frees its local reference in the
        // same step; a null Java result becomes a null C# string.
        var __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        return __rsval;
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        // Freed after the call has returned, because Java may still need the default during the
        // call.
        JNIEnv.DeleteLocalRef (native_default);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='readStringSet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Set[java.lang.String]']]"
    [Register ("readStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;", "")]
    public unsafe global::System.Collections.Generic.ICollection<string>? ReadStringSet (string? key, global::System.Collections.Generic.ICollection<string>? @default)
    {
      // Takes a key and a java.util.Set of strings as default and returns a Set, as the signature
      // shows.
      const string __id = "readStringSet.(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;";
      var native_key = JNIEnv.NewString (key);
      // Turns the managed collection into a local JNI handle to a java.util.Set, which this method
      // owns and frees in the finally block.
      var native_default = JavaSet<string>.ToLocalJniHandle (@default);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_default);
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        // Wraps the returned Java set as a C# collection and takes ownership of its local
        // reference.
        var __rsval = JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        return __rsval;
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        // The set handle was created for this call only, so it is deleted together with the key
        // reference.
        JNIEnv.DeleteLocalRef (native_default);
        // Keeps the managed default collection reachable until the JNI call has finished with the
        // handle made from it.
        GC.KeepAlive (@default);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("remove", "(Ljava/lang/String;)V", "")]
    public unsafe void Remove (string? key)
    {
      // Takes only a key and returns nothing, so the buffer has a single slot.
      const string __id = "remove.(Ljava/lang/String;)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_key);
        // Whether removing a missing key is an error is decided by the Java method; this wrapper
        // adds no check.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='removeImmediate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("removeImmediate", "(Ljava/lang/String;)V", "")]
    public unsafe void RemoveImmediate (string? key)
    {
      // Same shape as Remove, but it calls the separate Java method removeImmediate, so the two
      // can behave differently on the Java side.
      const string __id = "removeImmediate.(Ljava/lang/String;)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_key);
        // Dispatched virtually like every call here, so a Java subclass override of
        // removeImmediate would run.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='size' and count(parameter)=0]"
    [Register ("size", "()I", "")]
    public unsafe int Size ()
    {
      const string __id = "size.()I";
      // No argument buffer is needed, so null is passed.
      return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeBoolean' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
    [Register ("writeBoolean", "(Ljava/lang/String;Z)V", "")]
    public unsafe void WriteBoolean (string? key, bool value)
    {
      // Takes a String key and a boolean value and returns nothing (V), so only the key reference
      // needs freeing.
      const string __id = "writeBoolean.(Ljava/lang/String;Z)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        // The boolean is passed by value in the second slot, after the key, as the signature
        // orders them.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeBooleanImmediate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
    [Register ("writeBooleanImmediate", "(Ljava/lang/String;Z)V", "")]
    public unsafe void WriteBooleanImmediate (string? key, bool value)
    {
      // Differs from WriteBoolean only in the Java method name, so both share the same argument
      // layout.
      const string __id = "writeBooleanImmediate.(Ljava/lang/String;Z)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        // Any difference in when the value takes effect is up to the Java method; this wrapper
        // does the same steps as WriteBoolean.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeFloat' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
    [Register ("writeFloat", "(Ljava/lang/String;F)V", "")]
    public unsafe void WriteFloat (string? key, float value)
    {
      // A float value is passed by value, so as with the other primitive writes only the key
      // reference is freed.
      const string __id = "writeFloat.(Ljava/lang/String;F)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeFloatImmediate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='float']]"
    [Register ("writeFloatImmediate", "(Ljava/lang/String;F)V", "")]
    public unsafe void WriteFloatImmediate (string? key, float value)
    {
      // Immediate twin of WriteFloat, with the same argument order and cleanup.
      const string __id = "writeFloatImmediate.(Ljava/lang/String;F)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeInt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
    [Register ("writeInt", "(Ljava/lang/String;I)V", "")]
    public unsafe void WriteInt (string? key, int value)
    {
      const string __id = "writeInt.(Ljava/lang/String;I)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeIntImmediate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
    [Register ("writeIntImmediate", "(Ljava/lang/String;I)V", "")]
    public unsafe void WriteIntImmediate (string? key, int value)
    {
      // Immediate twin of WriteInt, with the same argument order and cleanup.
      const string __id = "writeIntImmediate.(Ljava/lang/String;I)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeLong' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
    [Register ("writeLong", "(Ljava/lang/String;J)V", "")]
    public unsafe void WriteLong (string? key, long value)
    {
      // Long counterpart; J in the signature must stay paired with the C# long parameter.
      const string __id = "writeLong.(Ljava/lang/String;J)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeLongImmediate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
    [Register ("writeLongImmediate", "(Ljava/lang/String;J)V", "")]
    public unsafe void WriteLongImmediate (string? key, long value)
    {
      // Immediate twin of WriteLong, with the same argument order and cleanup.
      const string __id = "writeLongImmediate.(Ljava/lang/String;J)V";
      var native_key = JNIEnv.NewString (key);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeMap' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map[java.lang.String, java.lang.Object]']]"
    [Register ("writeMap", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
    public unsafe void WriteMap (string? key, global::System.Collections.Generic.IDictionary<string, object>? value)
    {
      // Takes a String key and a java.util.Map value, so both arguments are references and both
      // are freed afterwards.
      const string __id = "writeMap.(Ljava/lang/String;Ljava/util/Map;)V";
      var native_key = JNIEnv.NewString (key);
      // Builds a local JNI handle to a java.util.Map from the C# dictionary; this method owns that
      // handle.
      var native_value = JavaDictionary<string, object>.ToLocalJniHandle (value);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_value);
        // The map handle stays valid for the whole call because it is freed only in the finally
        // block.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        JNIEnv.DeleteLocalRef (native_value);
        // Keeps the source dictionary reachable until the JNI call has finished with the handle
        // made from it.
        GC.KeepAlive (value);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeMapImmediate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map[java.lang.String, java.lang.Object]']]"
    [Register ("writeMapImmediate", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
    public unsafe void WriteMapImmediate (string? key, global::System.Collections.Generic.IDictionary<string, object>? value)
    {
      // Immediate twin of WriteMap, with the same handle ownership and cleanup.
      const string __id = "writeMapImmediate.(Ljava/lang/String;Ljava/util/Map;)V";
      var native_key = JNIEnv.NewString (key);
      // Same conversion as in WriteMap; the handle is freed with the key in the finally block.
      var native_value = JavaDictionary<string, object>.ToLocalJniHandle (value);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        JNIEnv.DeleteLocalRef (native_value);
        GC.KeepAlive (value);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
    [Register ("writeString", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
    public unsafe void WriteString (string? key, string? value)
    {
      // Both key and value are Java strings here, giving two local references to free.
      const string __id = "writeString.(Ljava/lang/String;Ljava/lang/String;)V";
      var native_key = JNIEnv.NewString (key);
      // The value string is owned by this method just like the key, and both are deleted after the
      // call.
      var native_value = JNIEnv.NewString (value);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        JNIEnv.DeleteLocalRef (native_value);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeStringImmediate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
    [Register ("writeStringImmediate", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
    public unsafe void WriteStringImmediate (string? key, string? value)
    {
      // Immediate twin of WriteString, with the same two string references and cleanup.
      const string __id = "writeStringImmediate.(Ljava/lang/String;Ljava/lang/String;)V";
      var native_key = JNIEnv.NewString (key);
      var native_value = JNIEnv.NewString (value);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        JNIEnv.DeleteLocalRef (native_value);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeStringSet' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Set[java.lang.String]']]"
    [Register ("writeStringSet", "(Ljava/lang/String;Ljava/util/Set;)V", "")]
    public unsafe void WriteStringSet (string? key, global::System.Collections.Generic.ICollection<string>? value)
    {
      // Takes a String key and a java.util.Set value; the value handle is created here and freed
      // in the finally block.
      const string __id = "writeStringSet.(Ljava/lang/String;Ljava/util/Set;)V";
      var native_key = JNIEnv.NewString (key);
      // Converts the managed collection into a local java.util.Set handle that is valid only until
      // the finally block deletes it.
      var native_value = JavaSet<string>.ToLocalJniHandle (value);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        JNIEnv.DeleteLocalRef (native_value);
        // Keeps the source collection reachable until the JNI call has returned.
        GC.KeepAlive (value);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.store.preference']/class[@name='CTPreference']/method[@name='writeStringSetImmediate' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Set[java.lang.String]']]"
    [Register ("writeStringSetImmediate", "(Ljava/lang/String;Ljava/util/Set;)V", "")]
    public unsafe void WriteStringSetImmediate (string? key, global::System.Collections.Generic.ICollection<string>? value)
    {
      // Immediate twin of WriteStringSet, with the same conversion and cleanup.
      const string __id = "writeStringSetImmediate.(Ljava/lang/String;Ljava/util/Set;)V";
      var native_key = JNIEnv.NewString (key);
      var native_value = JavaSet<string>.ToLocalJniHandle (value);
      try {
        var __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (native_key);
        __args [1] = new JniArgumentValue (native_value);
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_key);
        JNIEnv.DeleteLocalRef (native_value);
        // As in every collection-taking method here, the managed argument is kept alive until
        // after its JNI handle has been used and deleted.
        GC.KeepAlive (value);
      }
    }
  }
}
