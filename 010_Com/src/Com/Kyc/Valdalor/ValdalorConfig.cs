/*
 * Wraps a Java configuration class and its nested Builder and Mode classes as C# peers, so that C#
 * code can build, copy and read the configuration through JNI. Each peer holds a handle to a Java
 * object. Each peer class has its own static _members table, and every member looks up a Java
 * method or field by the name and JNI signature written in its call. A caller can create a
 * Builder, chain setters that each wrap the Builder the Java side returns, and call Build. The
 * resulting ValdalorConfig is read back through its properties and ComponentN methods, or passed
 * to Copy for a new instance. Each call turns C# strings into Java local references, frees them in
 * a finally block, and keeps object arguments alive until the call returns.
 */
using System;
using Android.Runtime;
using Com.Kyc.Valdalor.Enums;
using Com.Kyc.Valdalor.Screen;
using Java.Interop;

namespace Com.Kyc.Valdalor
{
	/// <summary>
	/// Binds this sealed type to the Java class com/kyc/valdalor/ValdalorConfig. With
	/// DoNotGenerateAcw set to true, no Java callable wrapper is produced for it, so the existing
	/// Java class is used as it is.
	/// </summary>
	[global::Android.Runtime.Register("com/kyc/valdalor/ValdalorConfig", DoNotGenerateAcw = true)]
	public sealed class ValdalorConfig : global::Java.Lang.Object
	{
		/// <summary>
		/// Returns the JNI class reference held by the static _members table. All instances of this
		/// type share that one reference, and it lives as long as _members does.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same static member table that the methods here use,
		/// so member lookups made through the base resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class that this binding level stands for. It is read from _members, so
		/// it always matches the class named in the Register attribute.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is typeof(ValdalorConfig) as passed
		/// to XAPeerMembers further down.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this peer takes
		/// over the given reference or leaves it alone. Java.Lang.Object.GetObject uses this
		/// constructor when it wraps a ValdalorConfig returned from Java, for example by Build or
		/// Copy.
		/// </summary>
		internal ValdalorConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The 19 arguments follow the JNI signature in position order. String becomes
		/// Ljava/lang/String;, Z is boolean, V is the void return, and each L...; is an object of
		/// the named class. p0 to p18 fill slots 1 to 19 in that order, so swapping two of the nine
		/// bool arguments still compiles while the Java constructor receives them in other slots.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;Lcom/kyc/valdalor/ValdalorConfig$Mode;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/kyc/valdalor/enums/Language;ZZZZZZZZLcom/kyc/valdalor/screen/LoadingScreenProvider;Lcom/kyc/valdalor/screen/StartScreenProvider;Lcom/kyc/valdalor/screen/SuccessScreenProvider;Lcom/kyc/valdalor/enums/LivenessCheck;)V", "")]
		public unsafe ValdalorConfig (string? p0, global::Com.Kyc.Valdalor.ValdalorConfig.Mode? p1, string? p2, string? p3, string? p4, bool p5, global::Com.Kyc.Valdalor.Enums.Language? p6, bool p7, bool p8, bool p9, bool p10, bool p11, bool p12, bool p13, bool p14, global::Com.Kyc.Valdalor.Screen.ILoadingScreenProvider? p15, global::Com.Kyc.Valdalor.Screen.IStartScreenProvider? p16, global::Com.Kyc.Valdalor.Screen.ISuccessScreenProvider? p17, global::Com.Kyc.Valdalor.Enums.LivenessCheck? p18)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor has already bound this peer to a Java object, the body
			// returns at once, so a second Java instance is never created and attached.
			if (Handle != IntPtr.Zero)
				return;

			// NewString creates a Java string as a JNI local reference. The finally block deletes
			// each of the four, whether or not construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			try {
				// There are 19 slots, one per signature parameter: 4 strings (p0, p2, p3, p4), 6
				// object handles (p1, p6, p15 to p18) and 9 booleans (p5 and p7 to p14), and 4 + 6
				// + 9 = 19. The buffer lives on the stack and is gone when the method returns, so
				// it must not be stored.
				JniArgumentValue* __args = stackalloc JniArgumentValue [19];
				__args [0] = new JniArgumentValue (native_p0);
				// A null C# argument becomes IntPtr.Zero, which JNI reads as a Java null.
				// Otherwise the peer is cast to Java.Lang.Object to get its handle.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// Booleans go in as JNI boolean values, with no reference to create or free.
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (p10);
				__args [11] = new JniArgumentValue (p11);
				__args [12] = new JniArgumentValue (p12);
				__args [13] = new JniArgumentValue (p13);
				__args [14] = new JniArgumentValue (p14);
				// Each provider interface is cast to Java.Lang.Object to read its handle. A
				// provider written in C# must therefore derive from Java.Lang.Object, or the cast
				// throws InvalidCastException before the Java constructor runs.
				__args [15] = new JniArgumentValue ((p15 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p15).Handle);
				__args [16] = new JniArgumentValue ((p16 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p16).Handle);
				__args [17] = new JniArgumentValue ((p17 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p17).Handle);
				__args [18] = new JniArgumentValue ((p18 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p18).Handle);
				// GetType() is always ValdalorConfig here because the class is sealed, so the Java
				// class named in _members is the one constructed.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/kyc/valdalor/ValdalorConfig$Mode;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/kyc/valdalor/enums/Language;ZZZZZZZZLcom/kyc/valdalor/screen/LoadingScreenProvider;Lcom/kyc/valdalor/screen/StartScreenProvider;Lcom/kyc/valdalor/screen/SuccessScreenProvider;Lcom/kyc/valdalor/enums/LivenessCheck;)V", GetType (), __args);
				// Binds this peer to the new Java object between StartCreateInstance and
				// FinishCreateInstance, so the managed peer is registered for that handle before
				// construction is finished. TransferLocalRef lets the peer take over the local
				// reference that StartCreateInstance returned.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation with the same signature string and arguments that
				// StartCreateInstance used. The two strings must stay identical or the calls
				// resolve different constructors.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/kyc/valdalor/ValdalorConfig$Mode;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/kyc/valdalor/enums/Language;ZZZZZZZZLcom/kyc/valdalor/screen/LoadingScreenProvider;Lcom/kyc/valdalor/screen/StartScreenProvider;Lcom/kyc/valdalor/screen/SuccessScreenProvider;Lcom/kyc/valdalor/enums/LivenessCheck;)V", this, __args);
			} finally {
				// Deletes the four string local references in every case. JNI keeps a limited
				// table of local references per native frame, and references left behind would
				// take up entries until that frame ends.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				// The six KeepAlive calls, one per object argument, stop the garbage collector
				// from collecting those peers, and so releasing their Java references, while their
				// raw handles are still in the argument buffer.
				GC.KeepAlive (p1);
				GC.KeepAlive (p6);
				GC.KeepAlive (p15);
				GC.KeepAlive (p16);
				GC.KeepAlive (p17);
				GC.KeepAlive (p18);
			}
		}

		/// <summary>
		/// One table per type, created once when the type is first used. Its class name must match
		/// the Register attribute on ValdalorConfig, because every JNI method lookup in this class
		/// goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/kyc/valdalor/ValdalorConfig", typeof (global::Com.Kyc.Valdalor.ValdalorConfig));

		public unsafe string? AccessToken {
			[Register ("getAccessToken", "()Ljava/lang/String;", "")]
			get {
				// InvokeNonvirtualObjectMethod returns a local reference to a Java string.
				// GetString converts it to a C# string and, with TransferLocalRef, frees that
				// reference. A Java null comes back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAccessToken.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? IdentificationId {
			[Register ("getIdentificationId", "()Ljava/lang/String;", "")]
			get {
				// Nothing is cached in this peer, so each read of the property makes a new JNI
				// call and creates a new C# string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIdentificationId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsDriverLicenseBacksideRequired {
			[Register ("isDriverLicenseBacksideRequired", "()Z", "")]
			get {
				// The Java method here is isDriverLicenseBacksideRequired, not a get-prefixed
				// name. The string must match the Java name and signature exactly, or the method
				// lookup fails when the property is first read rather than at build time.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isDriverLicenseBacksideRequired.()Z", this, null);
			}
		}

		public unsafe global::Com.Kyc.Valdalor.Enums.Language? Language {
			[Register ("getLanguage", "()Lcom/kyc/valdalor/enums/Language;", "")]
			get {
				// GetObject wraps the returned reference as a Language peer and frees the local
				// reference. A Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLanguage.()Lcom/kyc/valdalor/enums/Language;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Kyc.Valdalor.Enums.LivenessCheck? LivenessCheck {
			[Register ("getLivenessCheck", "()Lcom/kyc/valdalor/enums/LivenessCheck;", "")]
			get {
				// Same pattern as Language. The value wrapped is whatever LivenessCheck object the
				// Java getter returns, including null.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.LivenessCheck> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLivenessCheck.()Lcom/kyc/valdalor/enums/LivenessCheck;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Kyc.Valdalor.Screen.ILoadingScreenProvider? LoadingScreenProvider {
			[Register ("getLoadingScreenProvider", "()Lcom/kyc/valdalor/screen/LoadingScreenProvider;", "")]
			get {
				// The returned Java object is wrapped as ILoadingScreenProvider. GetObject looks
				// for a managed peer already registered for that Java object before it makes a new
				// wrapper, and a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Screen.ILoadingScreenProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLoadingScreenProvider.()Lcom/kyc/valdalor/screen/LoadingScreenProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? Password {
			[Register ("getPassword", "()Ljava/lang/String;", "")]
			get {
				// Same string conversion as AccessToken. The C# string is new on each read.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPassword.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool RecordProcess {
			[Register ("getRecordProcess", "()Z", "")]
			get {
				// Reads a Java boolean straight from the call, with no reference to free.
				// Builder.RecordProcess is the matching setter in this file.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getRecordProcess.()Z", this, null);
			}
		}

		public unsafe bool RemoveSelfieFrame {
			[Register ("getRemoveSelfieFrame", "()Z", "")]
			get {
				// The Builder counterpart is SetRemoveSelfieFrame. This getter only reads back the
				// Java value.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getRemoveSelfieFrame.()Z", this, null);
			}
		}

		public unsafe bool ShowProofOfAddress {
			[Register ("getShowProofOfAddress", "()Z", "")]
			get {
				// No Builder method in this file carries this name. From C# it can only be passed
				// in through the constructor or Copy.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowProofOfAddress.()Z", this, null);
			}
		}

		public unsafe bool ShowSelfiewWithDocumentScreen {
			[Register ("getShowSelfiewWithDocumentScreen", "()Z", "")]
			get {
				// The Java getter is spelled getShowSelfiewWithDocumentScreen, while the Builder
				// method is showSelfieWithDocumentScreen. The C# property can be renamed, but this
				// string must keep the Java spelling for the lookup to work.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowSelfiewWithDocumentScreen.()Z", this, null);
			}
		}

		public unsafe bool ShowStartScreen {
			[Register ("getShowStartScreen", "()Z", "")]
			get {
				// Reads the flag that Builder.ShowStartScreen takes, through a separate Java
				// getter.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowStartScreen.()Z", this, null);
			}
		}

		public unsafe bool ShowSuccess {
			[Register ("getShowSuccess", "()Z", "")]
			get {
				// The Java getter is getShowSuccess, while the Builder method is
				// showSuccessScreen. The two names differ, so search for both when tracing this
				// flag.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowSuccess.()Z", this, null);
			}
		}

		public unsafe bool ShowTermsScreen {
			[Register ("getShowTermsScreen", "()Z", "")]
			get {
				// Like ShowProofOfAddress, no Builder method here is named after this flag.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowTermsScreen.()Z", this, null);
			}
		}

		public unsafe bool ShowWaitingScreen {
			[Register ("getShowWaitingScreen", "()Z", "")]
			get {
				// Boolean read with no conversion. No Builder method in this file carries this
				// name.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowWaitingScreen.()Z", this, null);
			}
		}

		public unsafe global::Com.Kyc.Valdalor.Screen.IStartScreenProvider? StartScreenProvider {
			[Register ("getStartScreenProvider", "()Lcom/kyc/valdalor/screen/StartScreenProvider;", "")]
			get {
				// Wraps the Java result as IStartScreenProvider, with the same lookup-or-wrap and
				// null handling as LoadingScreenProvider.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Screen.IStartScreenProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStartScreenProvider.()Lcom/kyc/valdalor/screen/StartScreenProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Kyc.Valdalor.Screen.ISuccessScreenProvider? SuccessScreenProvider {
			[Register ("getSuccessScreenProvider", "()Lcom/kyc/valdalor/screen/SuccessScreenProvider;", "")]
			get {
				// Same pattern as the other provider getters. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Screen.ISuccessScreenProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSuccessScreenProvider.()Lcom/kyc/valdalor/screen/SuccessScreenProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? Username {
			[Register ("getUsername", "()Ljava/lang/String;", "")]
			get {
				// Same string conversion as AccessToken and Password, through the Java method
				// getUsername.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUsername.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Returns a String, the same type as constructor slot 1 (p0) and Copy's first
			// parameter. The string is converted and its local reference freed as in AccessToken.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component10' and count(parameter)=0]"
		[Register ("component10", "()Z", "")]
		public unsafe bool Component10 ()
		{
			// Returns a boolean, the same type as constructor slot 10 (p9). The ComponentN methods
			// appear in name order, so 10 to 19 come before 2.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component10.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component11' and count(parameter)=0]"
		[Register ("component11", "()Z", "")]
		public unsafe bool Component11 ()
		{
			// Boolean, the same type as slot 11 (p10).
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component11.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component12' and count(parameter)=0]"
		[Register ("component12", "()Z", "")]
		public unsafe bool Component12 ()
		{
			// Boolean, the same type as slot 12 (p11).
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component12.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component13' and count(parameter)=0]"
		[Register ("component13", "()Z", "")]
		public unsafe bool Component13 ()
		{
			// Boolean, the same type as slot 13 (p12).
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component13.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component14' and count(parameter)=0]"
		[Register ("component14", "()Z", "")]
		public unsafe bool Component14 ()
		{
			// Boolean, the same type as slot 14 (p13).
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component14.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component15' and count(parameter)=0]"
		[Register ("component15", "()Z", "")]
		public unsafe bool Component15 ()
		{
			// Boolean, the same type as slot 15 (p14), the last of the eight booleans that run
			// from slot 8 to slot 15.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component15.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component16' and count(parameter)=0]"
		[Register ("component16", "()Lcom/kyc/valdalor/screen/LoadingScreenProvider;", "")]
		public unsafe global::Com.Kyc.Valdalor.Screen.ILoadingScreenProvider? Component16 ()
		{
			// Returns ILoadingScreenProvider, the type of slot 16 (p15). It calls a different Java
			// method from the LoadingScreenProvider property but has the same return type.
			return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Screen.ILoadingScreenProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component16.()Lcom/kyc/valdalor/screen/LoadingScreenProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component17' and count(parameter)=0]"
		[Register ("component17", "()Lcom/kyc/valdalor/screen/StartScreenProvider;", "")]
		public unsafe global::Com.Kyc.Valdalor.Screen.IStartScreenProvider? Component17 ()
		{
			// Returns IStartScreenProvider, the type of slot 17 (p16).
			return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Screen.IStartScreenProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component17.()Lcom/kyc/valdalor/screen/StartScreenProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component18' and count(parameter)=0]"
		[Register ("component18", "()Lcom/kyc/valdalor/screen/SuccessScreenProvider;", "")]
		public unsafe global::Com.Kyc.Valdalor.Screen.ISuccessScreenProvider? Component18 ()
		{
			// Returns ISuccessScreenProvider, the type of slot 18 (p17).
			return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Screen.ISuccessScreenProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component18.()Lcom/kyc/valdalor/screen/SuccessScreenProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component19' and count(parameter)=0]"
		[Register ("component19", "()Lcom/kyc/valdalor/enums/LivenessCheck;", "")]
		public unsafe global::Com.Kyc.Valdalor.Enums.LivenessCheck? Component19 ()
		{
			// Returns LivenessCheck, the type of slot 19 (p18), the last constructor parameter.
			return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.LivenessCheck> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component19.()Lcom/kyc/valdalor/enums/LivenessCheck;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/kyc/valdalor/ValdalorConfig$Mode;", "")]
		public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Mode? Component2 ()
		{
			// Returns a Mode peer, the type of slot 2 (p1). GetMode calls getMode, which has the
			// same return type.
			return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Mode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Lcom/kyc/valdalor/ValdalorConfig$Mode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			// String, the same type as slot 3 (p2).
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component3.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			// String, the same type as slot 4 (p3).
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component4.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			// String, the same type as slot 5 (p4), the last of the four string slots.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component5.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()Z", "")]
		public unsafe bool Component6 ()
		{
			// Boolean, the same type as slot 6 (p5), the only boolean that comes before the
			// Language slot.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component6.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component7' and count(parameter)=0]"
		[Register ("component7", "()Lcom/kyc/valdalor/enums/Language;", "")]
		public unsafe global::Com.Kyc.Valdalor.Enums.Language? Component7 ()
		{
			// Returns Language, the type of slot 7 (p6). The wrapping and null handling are the
			// same as for the Language property.
			return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component7.()Lcom/kyc/valdalor/enums/Language;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component8' and count(parameter)=0]"
		[Register ("component8", "()Z", "")]
		public unsafe bool Component8 ()
		{
			// Boolean, the same type as slot 8 (p7).
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component8.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='component9' and count(parameter)=0]"
		[Register ("component9", "()Z", "")]
		public unsafe bool Component9 ()
		{
			// Boolean, the same type as slot 9 (p8).
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component9.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='copy' and count(parameter)=19 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.kyc.valdalor.ValdalorConfig.Mode'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='boolean'] and parameter[7][@type='com.kyc.valdalor.enums.Language'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean'] and parameter[10][@type='boolean'] and parameter[11][@type='boolean'] and parameter[12][@type='boolean'] and parameter[13][@type='boolean'] and parameter[14][@type='boolean'] and parameter[15][@type='boolean'] and parameter[16][@type='com.kyc.valdalor.screen.LoadingScreenProvider'] and parameter[17][@type='com.kyc.valdalor.screen.StartScreenProvider'] and parameter[18][@type='com.kyc.valdalor.screen.SuccessScreenProvider'] and parameter[19][@type='com.kyc.valdalor.enums.LivenessCheck']]"
		[Register ("copy", "(Ljava/lang/String;Lcom/kyc/valdalor/ValdalorConfig$Mode;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/kyc/valdalor/enums/Language;ZZZZZZZZLcom/kyc/valdalor/screen/LoadingScreenProvider;Lcom/kyc/valdalor/screen/StartScreenProvider;Lcom/kyc/valdalor/screen/SuccessScreenProvider;Lcom/kyc/valdalor/enums/LivenessCheck;)Lcom/kyc/valdalor/ValdalorConfig;", "")]
		public unsafe global::Com.Kyc.Valdalor.ValdalorConfig? Copy (string? accessToken, global::Com.Kyc.Valdalor.ValdalorConfig.Mode? mode, string? username, string? password, string? identificationId, bool showSuccess, global::Com.Kyc.Valdalor.Enums.Language? language, bool showSelfiewWithDocumentScreen, bool showProofOfAddress, bool showWaitingScreen, bool showTermsScreen, bool showStartScreen, bool recordProcess, bool removeSelfieFrame, bool isDriverLicenseBacksideRequired, global::Com.Kyc.Valdalor.Screen.ILoadingScreenProvider? loadingScreenProvider, global::Com.Kyc.Valdalor.Screen.IStartScreenProvider? startScreenProvider, global::Com.Kyc.Valdalor.Screen.ISuccessScreenProvider? successScreenProvider, global::Com.Kyc.Valdalor.Enums.LivenessCheck? livenessCheck)
		{
			// Copy takes the same 19 slots as the constructor, in the same order, but with named
			// parameters. Its JNI signature differs only in returning a ValdalorConfig. The four
			// strings are turned into local references here and deleted in the finally block.
			IntPtr native_accessToken = JNIEnv.NewString (accessToken);
			IntPtr native_username = JNIEnv.NewString (username);
			IntPtr native_password = JNIEnv.NewString (password);
			IntPtr native_identificationId = JNIEnv.NewString (identificationId);
			try {
				// The slot layout is 4 strings, 6 objects and 9 booleans, 19 in all, the same as
				// in the constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [19];
				__args [0] = new JniArgumentValue (native_accessToken);
				// A null mode is sent as a Java null. What the Java copy does with a null is
				// decided on the Java side.
				__args [1] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [2] = new JniArgumentValue (native_username);
				__args [3] = new JniArgumentValue (native_password);
				__args [4] = new JniArgumentValue (native_identificationId);
				__args [5] = new JniArgumentValue (showSuccess);
				// Language is handled the same way as mode: null becomes IntPtr.Zero, otherwise
				// the peer's handle is passed.
				__args [6] = new JniArgumentValue ((language == null) ? IntPtr.Zero : ((global::Java.Lang.Object) language).Handle);
				__args [7] = new JniArgumentValue (showSelfiewWithDocumentScreen);
				__args [8] = new JniArgumentValue (showProofOfAddress);
				__args [9] = new JniArgumentValue (showWaitingScreen);
				__args [10] = new JniArgumentValue (showTermsScreen);
				__args [11] = new JniArgumentValue (showStartScreen);
				__args [12] = new JniArgumentValue (recordProcess);
				__args [13] = new JniArgumentValue (removeSelfieFrame);
				__args [14] = new JniArgumentValue (isDriverLicenseBacksideRequired);
				// The three providers and livenessCheck need a Java.Lang.Object cast, just as in
				// the constructor. A C# provider that does not derive from Java.Lang.Object throws
				// here.
				__args [15] = new JniArgumentValue ((loadingScreenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loadingScreenProvider).Handle);
				__args [16] = new JniArgumentValue ((startScreenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) startScreenProvider).Handle);
				__args [17] = new JniArgumentValue ((successScreenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) successScreenProvider).Handle);
				__args [18] = new JniArgumentValue ((livenessCheck == null) ? IntPtr.Zero : ((global::Java.Lang.Object) livenessCheck).Handle);
				// Unlike the constructor, this calls copy as an ordinary method on the current
				// object. The Java side returns a separate ValdalorConfig reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Lcom/kyc/valdalor/ValdalorConfig$Mode;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZLcom/kyc/valdalor/enums/Language;ZZZZZZZZLcom/kyc/valdalor/screen/LoadingScreenProvider;Lcom/kyc/valdalor/screen/StartScreenProvider;Lcom/kyc/valdalor/screen/SuccessScreenProvider;Lcom/kyc/valdalor/enums/LivenessCheck;)Lcom/kyc/valdalor/ValdalorConfig;", this, __args);
				// Wraps the returned reference as a ValdalorConfig peer, and a Java null gives
				// null. The return runs before the finally block, so the arguments stay alive
				// until the wrapping is done.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string local references are freed after the call whether it returned or
				// threw.
				JNIEnv.DeleteLocalRef (native_accessToken);
				JNIEnv.DeleteLocalRef (native_username);
				JNIEnv.DeleteLocalRef (native_password);
				JNIEnv.DeleteLocalRef (native_identificationId);
				// Keeps each object argument's peer alive until the JNI call and the wrapping have
				// both finished.
				GC.KeepAlive (mode);
				GC.KeepAlive (language);
				GC.KeepAlive (loadingScreenProvider);
				GC.KeepAlive (startScreenProvider);
				GC.KeepAlive (successScreenProvider);
				GC.KeepAlive (livenessCheck);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig']/method[@name='getMode' and count(parameter)=0]"
		[Register ("getMode", "()Lcom/kyc/valdalor/ValdalorConfig$Mode;", "")]
		public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Mode? GetMode ()
		{
			// Mode is read through a method rather than a property. It returns the same type as
			// Component2 and wraps it the same way.
			return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Mode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMode.()Lcom/kyc/valdalor/ValdalorConfig$Mode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Nested Java classes use $ in their JNI names. This string and the one given to _members
		/// for Builder must both read ValdalorConfig$Builder, or lookups resolve a different class
		/// or none.
		/// </summary>
		[global::Android.Runtime.Register ("com/kyc/valdalor/ValdalorConfig$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Inside Builder, _members refers to Builder's own static field, which hides the outer
			/// class's field. This reference is therefore the Builder class, not ValdalorConfig.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base class Builder's member table, so base lookups use the
			/// ValdalorConfig$Builder class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Reports the Builder class reference from Builder's own table.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Reports typeof(Builder) as recorded in the Builder table.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// GetObject uses this constructor to wrap the Builder reference that each setter
			/// returns.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/constructor[@name='ValdalorConfig.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If this peer already has a Java handle, no second Java Builder is created.
				if (Handle != IntPtr.Zero)
					return;

				// The constructor takes no arguments, so the argument pointer is null and ()V
				// names the no-argument Java constructor. The same string is passed to
				// FinishCreateInstance below.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// The JNI name uses $ for the nested class. This string must match the Register
			/// attribute on Builder.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/kyc/valdalor/ValdalorConfig$Builder", typeof (global::Com.Kyc.Valdalor.ValdalorConfig.Builder));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/kyc/valdalor/ValdalorConfig;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig? Build ()
			{
				// The Java result is wrapped as a ValdalorConfig peer. A Java null comes back as
				// null, and each call makes a fresh JNI call.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("build.()Lcom/kyc/valdalor/ValdalorConfig;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='ignoreLivenessError' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Obsolete ("deprecated")]
			[Register ("ignoreLivenessError", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? IgnoreLivenessError (bool ignoreLivenessErrors)
			{
				// Obsolete makes each call site in C# produce a compiler warning, but the call
				// still reaches the Java method. One boolean goes in a one-slot stack buffer, and
				// no finally block is needed because no reference is created.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ignoreLivenessErrors);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("ignoreLivenessError.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='ignoreVerificationErrors' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Obsolete ("deprecated")]
			[Register ("ignoreVerificationErrors", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? IgnoreVerificationErrors (bool ignoreVerificationErrors)
			{
				// Also marked obsolete, and passed the same way as IgnoreLivenessError: a single
				// JNI boolean argument, with the Builder result wrapped by GetObject.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ignoreVerificationErrors);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("ignoreVerificationErrors.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='recordProcess' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Register ("recordProcess", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? RecordProcess (bool recordProcess)
			{
				// The parameter has the same name as the method, which is legal in C#. The value
				// is sent as a JNI boolean, and the returned Builder is wrapped for chaining. A
				// Java null result gives null, which ends a chain.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (recordProcess);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("recordProcess.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setCredentials' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']"
			[Register ("setCredentials", "(Ljava/lang/String;Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetCredentials (string? username, string? password)
			{
				// Both strings become local references before the try block, and both are deleted
				// in the finally block in the same order.
				IntPtr native_username = JNIEnv.NewString (username);
				IntPtr native_password = JNIEnv.NewString (password);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_username);
					__args [1] = new JniArgumentValue (native_password);
					// The signature lists two String parameters, matching the two slots filled
					// above: username first, then password.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setCredentials.(Ljava/lang/String;Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					// Wraps the returned Builder and frees its local reference. The return happens
					// before the finally block runs.
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_username);
					JNIEnv.DeleteLocalRef (native_password);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setDriverLicenseBacksideRequired' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Register ("setDriverLicenseBacksideRequired", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetDriverLicenseBacksideRequired (bool isRequired)
			{
				// isRequired becomes slot 0 as a JNI boolean, with no cleanup needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isRequired);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("setDriverLicenseBacksideRequired.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setIdentificationId' and count(parameter)=1 and parameter[1][@type='java.lang.String']"
			[Register ("setIdentificationId", "(Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetIdentificationId (string? identificationId)
			{
				// A single string argument: it is created here and deleted in the finally block
				// even if the call throws.
				IntPtr native_identificationId = JNIEnv.NewString (identificationId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_identificationId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setIdentificationId.(Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_identificationId);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='com.kyc.valdalor.enums.Language']"
			[Register ("setLanguage", "(Lcom/kyc/valdalor/enums/Language;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetLanguage (global::Com.Kyc.Valdalor.Enums.Language? language)
			{
				// There is no string to free here, so the finally block only keeps language alive
				// until the call has finished.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((language == null) ? IntPtr.Zero : ((global::Java.Lang.Object) language).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setLanguage.(Lcom/kyc/valdalor/enums/Language;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (language);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setLivenessCheckMode' and count(parameter)=1 and parameter[1][@type='com.kyc.valdalor.enums.LivenessCheck']"
			[Register ("setLivenessCheckMode", "(Lcom/kyc/valdalor/enums/LivenessCheck;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetLivenessCheckMode (global::Com.Kyc.Valdalor.Enums.LivenessCheck? mode)
			{
				// The parameter is named mode but takes a LivenessCheck, not the
				// ValdalorConfig.Mode that SetMode takes.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null mode is sent to setLivenessCheckMode as a Java null.
					__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setLivenessCheckMode.(Lcom/kyc/valdalor/enums/LivenessCheck;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mode);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setLoadingScreenProvider' and count(parameter)=1 and parameter[1][@type='com.kyc.valdalor.screen.LoadingScreenProvider']"
			[Register ("setLoadingScreenProvider", "(Lcom/kyc/valdalor/screen/LoadingScreenProvider;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetLoadingScreenProvider (global::Com.Kyc.Valdalor.Screen.ILoadingScreenProvider? provider)
			{
				// The provider is cast to Java.Lang.Object for its handle, as in the constructor,
				// so a C# implementation must derive from it.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setLoadingScreenProvider.(Lcom/kyc/valdalor/screen/LoadingScreenProvider;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (provider);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setMode' and count(parameter)=1 and parameter[1][@type='com.kyc.valdalor.ValdalorConfig.Mode']"
			[Register ("setMode", "(Lcom/kyc/valdalor/ValdalorConfig$Mode;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetMode (global::Com.Kyc.Valdalor.ValdalorConfig.Mode? mode)
			{
				// This takes the nested ValdalorConfig.Mode, whose values come from Mode.Live,
				// Mode.Test or Mode.ValueOf.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setMode.(Lcom/kyc/valdalor/ValdalorConfig$Mode;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mode);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setRemoveSelfieFrame' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Register ("setRemoveSelfieFrame", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetRemoveSelfieFrame (bool remove)
			{
				// remove is sent as one JNI boolean to setRemoveSelfieFrame, whose value the
				// RemoveSelfieFrame property reads.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (remove);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("setRemoveSelfieFrame.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setStartScreenProvider' and count(parameter)=1 and parameter[1][@type='com.kyc.valdalor.screen.StartScreenProvider']"
			[Register ("setStartScreenProvider", "(Lcom/kyc/valdalor/screen/StartScreenProvider;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetStartScreenProvider (global::Com.Kyc.Valdalor.Screen.IStartScreenProvider? provider)
			{
				// Same pattern as SetLoadingScreenProvider, with the Java method and interface for
				// the start screen.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setStartScreenProvider.(Lcom/kyc/valdalor/screen/StartScreenProvider;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (provider);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setSuccessScreenProvider' and count(parameter)=1 and parameter[1][@type='com.kyc.valdalor.screen.SuccessScreenProvider']"
			[Register ("setSuccessScreenProvider", "(Lcom/kyc/valdalor/screen/SuccessScreenProvider;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetSuccessScreenProvider (global::Com.Kyc.Valdalor.Screen.ISuccessScreenProvider? provider)
			{
				// Same pattern, for the success screen provider. provider is kept alive in the
				// finally block.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setSuccessScreenProvider.(Lcom/kyc/valdalor/screen/SuccessScreenProvider;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (provider);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']"
			[Register ("setToken", "(Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? SetToken (string? accessToken)
			{
				// The token becomes a Java local reference, which is deleted after setToken
				// returns or throws.
				IntPtr native_accessToken = JNIEnv.NewString (accessToken);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_accessToken);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setToken.(Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_accessToken);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='showConsentScreen' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Register ("showConsentScreen", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? ShowConsentScreen (bool showConsentScreen)
			{
				// The parameter shares the method's name. The value goes out as one JNI boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showConsentScreen);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("showConsentScreen.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='showSelfieWithDocumentScreen' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Register ("showSelfieWithDocumentScreen", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? ShowSelfieWithDocumentScreen (bool showSelfieWithDocumentScreen)
			{
				// Builder spells this Selfie, while ValdalorConfig's getter string spells it
				// Selfiew. Each string must match its own Java method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showSelfieWithDocumentScreen);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("showSelfieWithDocumentScreen.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='showSplashScreen' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Obsolete ("deprecated")]
			[Register ("showSplashScreen", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? ShowSplashScreen (bool showSplashScreen)
			{
				// Obsolete, so call sites get a warning. The call still goes to the Java
				// showSplashScreen method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showSplashScreen);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("showSplashScreen.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='showStartScreen' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Register ("showStartScreen", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? ShowStartScreen (bool showStartScreen)
			{
				// Calls showStartScreen. Don't confuse it with the obsolete ShowStartStartScreen
				// below, which calls a different Java method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showStartScreen);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("showStartScreen.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='showStartStartScreen' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Obsolete ("deprecated")]
			[Register ("showStartStartScreen", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? ShowStartStartScreen (bool showStartScreen)
			{
				// The parameter is named showStartScreen, but the JNI string calls the Java method
				// showStartStartScreen, not showStartScreen.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showStartScreen);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("showStartStartScreen.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Builder']/method[@name='showSuccessScreen' and count(parameter)=1 and parameter[1][@type='boolean']"
			[Register ("showSuccessScreen", "(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", "")]
			public unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Builder? ShowSuccessScreen (bool showSuccessScreen)
			{
				// The value is sent to showSuccessScreen, while ValdalorConfig reads it back
				// through getShowSuccess.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showSuccessScreen);
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("showSuccessScreen.(Z)Lcom/kyc/valdalor/ValdalorConfig$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Mode is a Java enum bound as a subclass of Java.Lang.Enum, not as a C# enum. Its values
		/// are objects got from static fields, so they cannot be used as constant case labels in a
		/// switch.
		/// </summary>
		[global::Android.Runtime.Register ("com/kyc/valdalor/ValdalorConfig$Mode", DoNotGenerateAcw=true)]
		public sealed class Mode : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Mode']/field[@name='LIVE']"
			[Register ("LIVE")]
			public static global::Com.Kyc.Valdalor.ValdalorConfig.Mode Live {
				// Each read fetches the static field LIVE through JNI and wraps the result.
				// Nothing is stored in this class.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Mode> (_members.StaticFields.GetObjectValue ("LIVE.Lcom/kyc/valdalor/ValdalorConfig$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Mode']/field[@name='TEST']"
			[Register ("TEST")]
			public static global::Com.Kyc.Valdalor.ValdalorConfig.Mode Test {
				get {
					// Same as Live, for the TEST field. The string holds the field name, a dot,
					// then its JNI type.
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Mode> (_members.StaticFields.GetObjectValue ("TEST.Lcom/kyc/valdalor/ValdalorConfig$Mode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Returns the Mode class reference from Mode's own _members table, which hides the
			/// outer class's table inside this class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the base Java.Lang.Enum the member table for ValdalorConfig$Mode.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Reports the Mode class from Mode's table.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Reports typeof(Mode) as recorded in Mode's table.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// GetObject uses this constructor when it wraps Mode values returned by the static
			/// fields, ValueOf, Values or the config getters.
			/// </summary>
			internal Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The name uses $ for the nested class and must match the Register attribute on Mode.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/kyc/valdalor/ValdalorConfig$Mode", typeof (global::Com.Kyc.Valdalor.ValdalorConfig.Mode));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Mode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Mode;", "")]
			public static unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Mode? ValueOf (string? p0)
			{
				// The name is turned into a Java string and freed in the finally block. For
				// example, ValueOf("LIVE") looks up the constant whose field is read by Live.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// A static call, so no instance is passed. A name with no matching constant
					// makes the Java enum valueOf throw, and the call raises a managed exception
					// instead of returning.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/kyc/valdalor/ValdalorConfig$Mode;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.ValdalorConfig.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.kyc.valdalor']/class[@name='ValdalorConfig.Mode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/kyc/valdalor/ValdalorConfig$Mode;", "")]
			public static unsafe global::Com.Kyc.Valdalor.ValdalorConfig.Mode[]? Values ()
			{
				// JNIEnv.GetArray copies the returned Java array into a new managed Mode array and
				// frees the local reference. Each call builds a new array.
				return (global::Com.Kyc.Valdalor.ValdalorConfig.Mode[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/kyc/valdalor/ValdalorConfig$Mode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Kyc.Valdalor.ValdalorConfig.Mode));
			}

		}
	}
}
