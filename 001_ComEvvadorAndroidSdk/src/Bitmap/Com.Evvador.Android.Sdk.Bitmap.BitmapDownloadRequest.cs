/*
 * Wraps a Java object that describes one bitmap download, so managed code can build, read, change
 * and copy it. The object holds a path, an app-icon fallback flag, an Android Context, an instance
 * config, a time limit in milliseconds and a size limit in bytes. The six public constructors take
 * ever longer prefixes of that argument list, in that order. Each one converts its managed values
 * to JNI arguments and uses the shared _members table to create the Java object and bind this
 * wrapper to it. Getters, setters, component methods and Copy forward to the Java method named in
 * their JNI signature through the same table. The class declares no instance fields, so every
 * value lives only on the Java side.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Bitmap {
	/// <summary>
	/// Maps this type to the Java class at that path; DoNotGenerateAcw means no Java wrapper class
	/// is generated for it, because the Java class itself is what gets bound.
	/// </summary>
	[global::Android.Runtime.Register ("com/evvador/android/sdk/bitmap/BitmapDownloadRequest", DoNotGenerateAcw=true)]
	public sealed class BitmapDownloadRequest : global::Java.Lang.Object {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/constructor[@name='BitmapDownloadRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe BitmapDownloadRequest (string? bitmapPath)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so it is non-zero here only if a Java object is
			// already attached to this wrapper; returning early keeps the constructor from
			// creating a second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// NewString makes a JNI local reference to a Java string holding the path; the finally
			// block deletes it, since local references are limited per thread and this one is
			// needed only for the constructor call.
			IntPtr native_bitmapPath = JNIEnv.NewString (bitmapPath);
			try {
				// In JNI signature form, "(Ljava/lang/String;)V" reads as one String argument and
				// a void return, which picks the one-argument Java constructor out of the six
				// overloads.
				const string __id = "(Ljava/lang/String;)V";
				// The argument array is stack-allocated, so it needs no freeing but must not be
				// kept beyond this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bitmapPath);
				// Creation runs in three steps that must stay in this order: the start call yields
				// the new Java object, SetHandle binds this wrapper to it and takes over that
				// local reference, and the finish call completes creation with the same signature
				// and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// In finally so the string reference is released even when the Java constructor
				// throws.
				JNIEnv.DeleteLocalRef (native_bitmapPath);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/constructor[@name='BitmapDownloadRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;Z)V", "")]
		public unsafe BitmapDownloadRequest (string? bitmapPath, bool fallbackToAppIcon)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_bitmapPath = JNIEnv.NewString (bitmapPath);
			try {
				// "Z" is the JNI code for boolean, so this signature is (String, boolean) with a
				// void return.
				const string __id = "(Ljava/lang/String;Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_bitmapPath);
				__args [1] = new JniArgumentValue (fallbackToAppIcon);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_bitmapPath);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/constructor[@name='BitmapDownloadRequest' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='android.content.Context']]"
		[Register (".ctor", "(Ljava/lang/String;ZLandroid/content/Context;)V", "")]
		public unsafe BitmapDownloadRequest (string? bitmapPath, bool fallbackToAppIcon, global::Android.Content.Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructors: a wrapper that already has a Java
			// object skips creation.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_bitmapPath = JNIEnv.NewString (bitmapPath);
			try {
				const string __id = "(Ljava/lang/String;ZLandroid/content/Context;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_bitmapPath);
				__args [1] = new JniArgumentValue (fallbackToAppIcon);
				// A null Context is sent as a null JNI reference; otherwise the raw handle of the
				// managed wrapper is sent, and it stays usable only while that wrapper is alive.
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_bitmapPath);
				// KeepAlive holds the Context wrapper reachable until after the Java call, so a
				// collection can't release the Java reference behind the raw handle while the call
				// is still using it.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/constructor[@name='BitmapDownloadRequest' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.evvador.android.sdk.EvvaDorInstanceConfig']]"
		[Register (".ctor", "(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V", "")]
		public unsafe BitmapDownloadRequest (string? bitmapPath, bool fallbackToAppIcon, global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? instanceConfig)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_bitmapPath = JNIEnv.NewString (bitmapPath);
			try {
				// The fourth parameter adds the instance-config class to the signature, after the
				// String, boolean and Context parameters.
				const string __id = "(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_bitmapPath);
				__args [1] = new JniArgumentValue (fallbackToAppIcon);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The instance config follows the same rule as the Context: null becomes a null
				// reference, otherwise its live handle is passed.
				__args [3] = new JniArgumentValue ((instanceConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instanceConfig).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_bitmapPath);
				global::System.GC.KeepAlive (context);
				// Both object arguments need KeepAlive; the path does not, because its Java string
				// is a separate local reference that is deleted above.
				global::System.GC.KeepAlive (instanceConfig);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/constructor[@name='BitmapDownloadRequest' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[5][@type='long']]"
		[Register (".ctor", "(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;J)V", "")]
		public unsafe BitmapDownloadRequest (string? bitmapPath, bool fallbackToAppIcon, global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? instanceConfig, long downloadTimeLimitInMillis)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_bitmapPath = JNIEnv.NewString (bitmapPath);
			try {
				// "J" is the JNI code for a 64-bit long, the time limit in milliseconds.
				const string __id = "(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_bitmapPath);
				__args [1] = new JniArgumentValue (fallbackToAppIcon);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [3] = new JniArgumentValue ((instanceConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instanceConfig).Handle);
				// Passed by value as a long, so any value in the long range reaches Java unchanged
				// and needs no cleanup.
				__args [4] = new JniArgumentValue (downloadTimeLimitInMillis);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_bitmapPath);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (instanceConfig);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/constructor[@name='BitmapDownloadRequest' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[5][@type='long'] and parameter[6][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;JI)V", "")]
		public unsafe BitmapDownloadRequest (string? bitmapPath, bool fallbackToAppIcon, global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? instanceConfig, long downloadTimeLimitInMillis, int downloadSizeLimitInBytes)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_bitmapPath = JNIEnv.NewString (bitmapPath);
			try {
				// The trailing "JI)V" reads as long, then int, then a void return, matching the
				// last two parameters: time limit then size limit.
				const string __id = "(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;JI)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_bitmapPath);
				__args [1] = new JniArgumentValue (fallbackToAppIcon);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [3] = new JniArgumentValue ((instanceConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instanceConfig).Handle);
				__args [4] = new JniArgumentValue (downloadTimeLimitInMillis);
				// The size limit is a 32-bit int, so the largest limit this constructor can
				// express is int.MaxValue bytes, just under 2 GiB.
				__args [5] = new JniArgumentValue (downloadSizeLimitInBytes);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Cleanup matches the other constructors: the path's local reference is deleted
				// and the two object wrappers are kept alive until the Java call has returned.
				JNIEnv.DeleteLocalRef (native_bitmapPath);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (instanceConfig);
			}
		}

		/// <summary>
		/// Read and written through the Java getBitmapPath and setBitmapPath methods; nothing is
		/// cached on the managed side, so each read makes a JNI call.
		/// </summary>
		public unsafe string? BitmapPath {
			[Register ("getBitmapPath", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBitmapPath.()Ljava/lang/String;";
				// Nonvirtual invocation calls exactly this Java class's getter; the class is
				// sealed, so there is no managed override to reach.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts the returned Java string to a managed string and, with
				// TransferLocalRef, releases the local reference afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBitmapPath", "(Ljava/lang/String;)V", "")]
			set {
				// The new value is turned into a Java string first, then deleted in finally once
				// setBitmapPath has returned, whether or not it throws.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBitmapPath.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Has only a getter, so the Context can't be changed through this wrapper; a request with
		/// a different Context has to come from a constructor or Copy.
		/// </summary>
		public unsafe global::Android.Content.Context? Context {
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject turns the returned reference into a managed Context and takes
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read and written as a 32-bit int through the Java getter and setter, so a limit above
		/// int.MaxValue bytes can't be set here.
		/// </summary>
		public unsafe int DownloadSizeLimitInBytes {
			[Register ("getDownloadSizeLimitInBytes", "()I", "")]
			get {
				const string __id = "getDownloadSizeLimitInBytes.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setDownloadSizeLimitInBytes", "(I)V", "")]
			set {
				// The value is packed as a JNI int argument, matching the "(I)V" signature.
				const string __id = "setDownloadSizeLimitInBytes.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A 64-bit long in milliseconds, read and written through the Java getter and setter; for
		/// example, a limit of 30 seconds is 30000.
		/// </summary>
		public unsafe long DownloadTimeLimitInMillis {
			[Register ("getDownloadTimeLimitInMillis", "()J", "")]
			get {
				const string __id = "getDownloadTimeLimitInMillis.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
			[Register ("setDownloadTimeLimitInMillis", "(J)V", "")]
			set {
				const string __id = "setDownloadTimeLimitInMillis.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read and written as a JNI boolean ("Z") through the Java getter and setter.
		/// </summary>
		public unsafe bool FallbackToAppIcon {
			[Register ("getFallbackToAppIcon", "()Z", "")]
			get {
				const string __id = "getFallbackToAppIcon.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setFallbackToAppIcon", "(Z)V", "")]
			set {
				const string __id = "setFallbackToAppIcon.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Has only a getter, like Context, so the instance config can't be changed through this
		/// wrapper.
		/// </summary>
		public unsafe global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? InstanceConfig {
			[Register ("getInstanceConfig", "()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", "")]
			get {
				const string __id = "getInstanceConfig.()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// component1 through component6 return, in order, the same types as the six
			// constructor parameters: String, boolean, Context, instance config, long, int.
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Z", "")]
		public unsafe bool Component2 ()
		{
			const string __id = "component2.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Landroid/content/Context;", "")]
		public unsafe global::Android.Content.Context? Component3 ()
		{
			// The returned reference is wrapped as a managed Context, with ownership of the local
			// reference taken over.
			const string __id = "component3.()Landroid/content/Context;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? Component4 ()
		{
			const string __id = "component4.()Lcom/evvador/android/sdk/EvvaDorInstanceConfig;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()J", "")]
		public unsafe long Component5 ()
		{
			// Returns a long, the same type as the fifth constructor parameter, the time limit.
			const string __id = "component5.()J";
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()I", "")]
		public unsafe int Component6 ()
		{
			const string __id = "component6.()I";
			// Returns an int, the same type as the sixth constructor parameter, the size limit.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.bitmap']/class[@name='BitmapDownloadRequest']/method[@name='copy' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='com.evvador.android.sdk.EvvaDorInstanceConfig'] and parameter[5][@type='long'] and parameter[6][@type='int']]"
		[Register ("copy", "(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;JI)Lcom/evvador/android/sdk/bitmap/BitmapDownloadRequest;", "")]
		public unsafe global::Com.Evvador.Android.Sdk.Bitmap.BitmapDownloadRequest? Copy (string? bitmapPath, bool fallbackToAppIcon, global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.EvvaDorInstanceConfig? instanceConfig, long downloadTimeLimitInMillis, int downloadSizeLimitInBytes)
		{
			// Copy needs all six values, with no defaults on this side, and returns a wrapper for
			// whatever BitmapDownloadRequest object the Java copy method returns.
			const string __id = "copy.(Ljava/lang/String;ZLandroid/content/Context;Lcom/evvador/android/sdk/EvvaDorInstanceConfig;JI)Lcom/evvador/android/sdk/bitmap/BitmapDownloadRequest;";
			IntPtr native_bitmapPath = JNIEnv.NewString (bitmapPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_bitmapPath);
				__args [1] = new JniArgumentValue (fallbackToAppIcon);
				// The object arguments follow the same null-to-zero rule as the constructors, with
				// their wrappers kept alive in the finally block.
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [3] = new JniArgumentValue ((instanceConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instanceConfig).Handle);
				__args [4] = new JniArgumentValue (downloadTimeLimitInMillis);
				__args [5] = new JniArgumentValue (downloadSizeLimitInBytes);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned Java object is wrapped as a BitmapDownloadRequest and the local
				// reference is handed to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Bitmap.BitmapDownloadRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the path's local reference never leaks.
				JNIEnv.DeleteLocalRef (native_bitmapPath);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (instanceConfig);
			}
		}

		/// <summary>
		/// Shared, static binding between the Java class path and this managed type; every member
		/// above finds its Java method through it, using an id in the form "name.signature" or, for
		/// constructors, the bare signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/bitmap/BitmapDownloadRequest", typeof (BitmapDownloadRequest));

		/// <summary>
		/// Handle of the bound Java class, for other code in the same assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java object class this type's member table, so base-class operations
		/// resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports this binding's managed type to the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating one; transfer says
		/// whether this wrapper takes ownership of the reference. This is the constructor shape
		/// used to wrap Java objects returned from calls, such as those from Copy.
		/// </summary>
		internal BitmapDownloadRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
