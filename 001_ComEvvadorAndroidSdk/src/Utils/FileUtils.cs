/*
 * Wraps a Java file-utility class through JNI so that managed code can construct it and call its
 * directory-delete, file-delete, read and JSON-write methods. Each managed wrapper turns its
 * string arguments into JNI local references and packs them into a stack-allocated argument array.
 * It then invokes the Java method through the shared static _members table and releases the
 * references in a finally block. Calls also run in the other direction: the static handler getters
 * hand the runtime cached delegates, and the n_ callbacks turn Java handles back into managed
 * values and call the virtual methods, so a managed override can handle them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Utils {

/// <summary>
/// Maps this managed type to the named Java class; DoNotGenerateAcw=true means no Java callable
/// wrapper is produced for it, because the Java class already exists.
/// </summary>
[Register ("com/evvador/android/sdk/utils/FileUtils", DoNotGenerateAcw=true)]
public class FileUtils : global::Java.Lang.Object
{
    /// <summary>
    /// Returns the JNI class handle held by _members, the same value that ThresholdClass reports.
    /// </summary>
    internal static IntPtr class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Used to wrap a Java object that already exists; transfer decides whether this wrapper takes
    /// over the given reference or leaves it with the caller.
    /// </summary>
    protected FileUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='FileUtils']/constructor[@name='FileUtils' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evvador.android.sdk.EvvaDorInstanceConfig']]"
    [Register (".ctor", "(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
    public unsafe FileUtils (global::Android.Content.Context context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig config)
        : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // The base call leaves Handle at zero, so a nonzero Handle means a Java peer is already
        // bound; returning here avoids creating a second Java instance.
        if (Handle != IntPtr.Zero)
            return;

        try {
            // Null arguments become IntPtr.Zero, which Java receives as null.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
            // Passing GetType() instead of the declared class lets creation take a derived managed
            // type into account; the returned reference is not yet bound to this wrapper.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", GetType (), __args);
            // TransferLocalRef makes this wrapper the owner of the returned local reference, so no
            // separate delete is needed.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor with the same signature and arguments, and must follow
            // SetHandle so the new object is already bound to this wrapper.
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", this, __args);
        } finally {
            // Keeps context and config reachable until the JNI call has finished using their raw
            // handles.
            global::System.GC.KeepAlive (context);
            global::System.GC.KeepAlive (config);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='FileUtils']/method[@name='deleteDirectory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("deleteDirectory", "(Ljava/lang/String;)V", "GetDeleteDirectory_Ljava_lang_String_Handler")]
    public virtual unsafe void DeleteDirectory (string dirName)
    {
        // Creates a Java string local reference that Java only borrows; the finally block deletes
        // it whether or not the call throws.
        IntPtr native_dirName = JNIEnv.NewString (dirName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_dirName);
            // The lookup key is the Java method name joined to its JNI signature and must match
            // the Register attribute exactly.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("deleteDirectory.(Ljava/lang/String;)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_dirName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='FileUtils']/method[@name='deleteFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("deleteFile", "(Ljava/lang/String;)V", "GetDeleteFile_Ljava_lang_String_Handler")]
    public virtual unsafe void DeleteFile (string fileName)
    {
        // Same borrow-and-release pattern as DeleteDirectory, with one string argument.
        IntPtr native_fileName = JNIEnv.NewString (fileName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_fileName);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("deleteFile.(Ljava/lang/String;)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_fileName);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='FileUtils']/method[@name='readFromFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register ("readFromFile", "(Ljava/lang/String;)Ljava/lang/String;", "GetReadFromFile_Ljava_lang_String_Handler")]
    public virtual unsafe string ReadFromFile (string fileNameWithPath)
    {
        IntPtr native_fileNameWithPath = JNIEnv.NewString (fileNameWithPath);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (native_fileNameWithPath);
            // The Java result comes back as a local reference to a Java string.
            JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("readFromFile.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
            // TransferLocalRef converts the Java string to a managed string and releases its local
            // reference in the same step.
            return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            JNIEnv.DeleteLocalRef (native_fileNameWithPath);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.utils']/class[@name='FileUtils']/method[@name='writeJsonToFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject']]"
    [Register ("writeJsonToFile", "(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V", "GetWriteJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
    public virtual unsafe void WriteJsonToFile (string dirName, string fileName, global::Org.Json.JSONObject jsonObject)
    {
        // Both string references are created before the try block and deleted together in the
        // finally block.
        IntPtr native_dirName = JNIEnv.NewString (dirName);
        IntPtr native_fileName = JNIEnv.NewString (fileName);
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (native_dirName);
            __args [1] = new JniArgumentValue (native_fileName);
            // The JSON object is passed as its existing Java handle; null becomes IntPtr.Zero.
            __args [2] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("writeJsonToFile.(Ljava/lang/String;Ljava/lang/String;Lorg/json/JSONObject;)V", this, __args);
        } finally {
            JNIEnv.DeleteLocalRef (native_dirName);
            JNIEnv.DeleteLocalRef (native_fileName);
            // Keeps jsonObject reachable until Java has finished using its handle.
            global::System.GC.KeepAlive (jsonObject);
        }
    }

    /// <summary>
    /// Holds the callback delegate, created on the first request and reused afterwards.
    /// </summary>
    static Delegate cb_deleteDirectory_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Its name is the third Register argument on DeleteDirectory, which is how the runtime finds
    /// this getter.
    /// </summary>
    static Delegate GetDeleteDirectory_Ljava_lang_String_Handler ()
    {
        if (cb_deleteDirectory_Ljava_lang_String_ == null)
            cb_deleteDirectory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteDirectory_Ljava_lang_String_);
        return cb_deleteDirectory_Ljava_lang_String_;
    }

    /// <summary>
    /// Entry point when Java calls deleteDirectory on this peer; DoNotTransfer is used because Java
    /// keeps ownership of the incoming references for the duration of the call.
    /// </summary>
    static void n_DeleteDirectory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dirName)
    {
        global::Com.Evvador.Android.Sdk.Utils.FileUtils __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Utils.FileUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        string dirName = JNIEnv.GetString (native_dirName, JniHandleOwnership.DoNotTransfer)!;
        // Calling the virtual method lets a managed override handle the call.
        __this.DeleteDirectory (dirName);
    }
#pragma warning restore 0169

    /// <summary>
    /// Cached callback delegate for deleteFile, created lazily like the one above.
    /// </summary>
    static Delegate cb_deleteFile_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Found by the runtime through the name given as the third Register argument on DeleteFile.
    /// </summary>
    static Delegate GetDeleteFile_Ljava_lang_String_Handler ()
    {
        if (cb_deleteFile_Ljava_lang_String_ == null)
            cb_deleteFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteFile_Ljava_lang_String_);
        return cb_deleteFile_Ljava_lang_String_;
    }

    /// <summary>
    /// Java-to-managed entry for deleteFile; it borrows the incoming handles without taking
    /// ownership.
    /// </summary>
    static void n_DeleteFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileName)
    {
        global::Com.Evvador.Android.Sdk.Utils.FileUtils __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Utils.FileUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        string fileName = JNIEnv.GetString (native_fileName, JniHandleOwnership.DoNotTransfer)!;
        __this.DeleteFile (fileName);
    }
#pragma warning restore 0169

    /// <summary>
    /// Cached callback delegate for readFromFile.
    /// </summary>
    static Delegate cb_readFromFile_Ljava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Uses the _PPL_L marshaller because this callback returns a reference, unlike the void
    /// callbacks.
    /// </summary>
    static Delegate GetReadFromFile_Ljava_lang_String_Handler ()
    {
        if (cb_readFromFile_Ljava_lang_String_ == null)
            cb_readFromFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadFromFile_Ljava_lang_String_);
        return cb_readFromFile_Ljava_lang_String_;
    }

    /// <summary>
    /// The returned IntPtr is a new Java string reference built from the managed result.
    /// </summary>
    static IntPtr n_ReadFromFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileNameWithPath)
    {
        global::Com.Evvador.Android.Sdk.Utils.FileUtils __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Utils.FileUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        string fileNameWithPath = JNIEnv.GetString (native_fileNameWithPath, JniHandleOwnership.DoNotTransfer)!;
        // NewString converts the managed result back into a Java string for the Java caller.
        return JNIEnv.NewString (__this.ReadFromFile (fileNameWithPath));
    }
#pragma warning restore 0169

    /// <summary>
    /// Cached callback delegate for writeJsonToFile.
    /// </summary>
    static Delegate cb_writeJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
    /// <summary>
    /// Uses the _PPLLL_V marshaller for three reference arguments and no result.
    /// </summary>
    static Delegate GetWriteJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
    {
        if (cb_writeJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ == null)
            cb_writeJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_WriteJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_);
        return cb_writeJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_;
    }

    /// <summary>
    /// Java-to-managed entry for writeJsonToFile; all three argument handles are borrowed, not
    /// owned.
    /// </summary>
    static void n_WriteJsonToFile_Ljava_lang_String_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dirName, IntPtr native_fileName, IntPtr native_jsonObject)
    {
        global::Com.Evvador.Android.Sdk.Utils.FileUtils __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Utils.FileUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        string dirName = JNIEnv.GetString (native_dirName, JniHandleOwnership.DoNotTransfer)!;
        string fileName = JNIEnv.GetString (native_fileName, JniHandleOwnership.DoNotTransfer)!;
        // Wraps the incoming JSON handle as a managed object without taking ownership of the
        // reference.
        global::Org.Json.JSONObject jsonObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonObject, JniHandleOwnership.DoNotTransfer)!;
        __this.WriteJsonToFile (dirName, fileName, jsonObject);
    }
#pragma warning restore 0169

    /// <summary>
    /// The Java class name here must match the Register attribute; the constructor, every wrapper
    /// method and the threshold properties all resolve through this one table.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/utils/FileUtils", typeof (FileUtils));

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        // Exposes the shared member table to the base class.
        get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
        // Reports the Java class handle from _members to the base class.
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
        // Reports the managed type recorded in _members to the base class.
        get { return _members.ManagedPeerType; }
    }
}
}
