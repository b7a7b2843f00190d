/*
 * Exposes a Java manifest-validation class to managed code through the Android JNI bridge. The
 * static Validate call packs its three arguments as JNI handles on the stack and calls the Java
 * static method by its signature string. It keeps the managed wrappers alive until that call
 * returns. A single static member table, built once for the type, resolves the Java class and
 * backs the class reference, the threshold properties and the constructor.
 */
using System;
using Android.Runtime;

namespace Com.Evvador.Android.Sdk.Validation {

	/// <summary>
	/// <para>Validates the given <code>AndroidManifest.xml</code>.  </para>
	/// </summary>
	// <java-declaration>public final class ManifestValidator</java-declaration>
	[global::Android.Runtime.RegisterAttribute("com/evvador/android/sdk/validation/ManifestValidator", DoNotGenerateAcw=true)]
	public sealed partial class ManifestValidator : global::Java.Lang.Object {
	/// <summary>
	/// <para> Takes checking of the <code>AndroidManifest.xml</code> file throughout the application’s process and prints
	/// error or warning messages based on the precedence of the issues.</para>
	/// </summary>
	/// <param name="context"> Context </param>
	/// <param name="deviceInfo"> device information </param>
	/// <param name="pushProviders"> CTPushProvider or null</param>
	// <java-name>validate</java-name>
	[global::Android.Runtime.RegisterAttribute("validate", "(Landroid/content/Context;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/a" +
	        "ndroid/sdk/pushnotification/PushProviders;)V", "")]
	public static unsafe void Validate(global::Android.Content.Context? context, global::Com.Evvador.Android.Sdk.DeviceInfo? deviceInfo, global::Com.Evvador.Android.Sdk.Pushnotification.PushProviders? pushProviders)
	{
		// The id joins the Java method name with its JNI signature: three object parameters
		// (Context, DeviceInfo, PushProviders) and a void return. It must match the Java
		// declaration exactly for the method lookup to succeed.
		const string __id = "validate.(Landroid/content/Context;Lcom/evvador/android/sdk/DeviceInfo;Lcom/evvador/android/sdk/pushnotification/PushProviders;)V";
		try {
			// stackalloc keeps the argument array off the managed heap. It has exactly three
			// slots, filled in signature order.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			// A null argument is passed as a zero handle, which Java sees as null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((deviceInfo == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) deviceInfo).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue ((pushProviders == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) pushProviders).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// KeepAlive stops the collector from finalizing these wrappers, and so releasing their
			// handles, while Java still uses them. Being in finally, it runs even if the call
			// throws.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (deviceInfo);
			global::System.GC.KeepAlive (pushProviders);
		}
	}

	/// <summary>
	/// Maps the Java class name to this managed type. Every static call, property and constructor
	/// below uses it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evvador/android/sdk/validation/ManifestValidator", typeof (ManifestValidator));
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}
	/// <summary>
	/// Wraps an existing Java object handle. transfer says whether this wrapper takes over that
	/// reference.
	/// </summary>
	internal ManifestValidator (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe ManifestValidator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound, no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			const string __id = "()V";
			try {

				// The object's runtime type is passed so a subclass can get a matching Java peer.
				// The returned local reference is handed to this wrapper before
				// FinishCreateInstance completes the ()V construction.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

	}
}
