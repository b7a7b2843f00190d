/*
 * Lets .NET code create, read and copy a Java configuration object, together with its nested
 * Builder and Mode types, through JNI calls. Each of the three types owns one static
 * JniPeerMembers table. Members look up Java constructors, methods and fields in that table by a
 * "name.signature" key and run them on the Java peer held in Handle. A config comes either from
 * the 19-argument constructor, from Copy, or from a chain of Builder setters that each return a
 * Builder and end with Build. Getters and ComponentN methods then read values back. Reference
 * arguments travel as raw handles kept alive with GC.KeepAlive, and temporary Java strings are
 * freed in finally blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591


namespace Valdalor.Sdk {
	[global::Android.Runtime.Register ("com/valdalor/sdk/ValdalorConfig", DoNotGenerateAcw=true)]
	public sealed partial class ValdalorConfig : global::Java.Lang.Object {


		/// <summary>
		/// Handle of the Java class object for this type, read from the shared peer-member table.
		/// Other code in the assembly can use it for class-level JNI work without looking the class
		/// up again.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class this type's static member table, so base-class
		/// calls resolve against the right Java class. The two attributes only hide the member from
		/// debugger views and editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and which managed
		/// type this wrapper stands for. Both come from _members, so they stay in step with the
		/// registered JNI name.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(ValdalorConfig) given when _members was built below.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating a new Java object.
		/// GetObject&lt;ValdalorConfig&gt; can build a wrapper this way when it needs one, for
		/// example for the results of Copy and Build. transfer says what the wrapper does with the
		/// incoming reference: take it over, copy it or leave it.
		/// </summary>
		internal ValdalorConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI type name must match the Java class's binary name exactly, with $ for nested
		/// classes as in the Builder and Mode tables further down; otherwise the lookups fail at
		/// run time. Every member of this class resolves its IDs through this single static
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valdalor/sdk/ValdalorConfig", typeof (ValdalorConfig));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/constructor[@name='ValdalorConfig' and count(parameter)=19 and parameter[1][@type='com.valdalor.sdk.ValdalorConfig.Mode'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='com.valdalor.sdk.enums.Language'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean'] and parameter[10][@type='boolean'] and parameter[11][@type='boolean'] and parameter[12][@type='boolean'] and parameter[13][@type='com.valdalor.sdk.enums.NFCScan'] and parameter[14][@type='boolean'] and parameter[15][@type='com.valdalor.sdk.screen.LoadingScreenProvider'] and parameter[16][@type='com.valdalor.sdk.screen.StartScreenProvider'] and parameter[17][@type='com.valdalor.sdk.screen.SuccessScreenProvider'] and parameter[18][@type='com.valdalor.sdk.enums.LivenessCheck'] and parameter[19][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/valdalor/sdk/ValdalorConfig$Mode;ZLjava/lang/String;ZLcom/valdalor/sdk/enums/Language;ZZZZZZZLcom/valdalor/sdk/enums/NFCScan;ZLcom/valdalor/sdk/screen/LoadingScreenProvider;Lcom/valdalor/sdk/screen/StartScreenProvider;Lcom/valdalor/sdk/screen/SuccessScreenProvider;Lcom/valdalor/sdk/enums/LivenessCheck;Z)V", "")]
		public unsafe ValdalorConfig (global::Valdalor.Sdk.ValdalorConfig.Mode p0, bool p1, string p2, bool p3, global::Valdalor.Sdk.Enums.Language p4, bool p5, bool p6, bool p7, bool p8, bool p9, bool p10, bool p11, global::Valdalor.Sdk.Enums.NFCScan p12, bool p13, global::Com.Valdalor.Sdk.Screen.ILoadingScreenProvider p14, global::Com.Valdalor.Sdk.Screen.IStartScreenProvider p15, global::Com.Valdalor.Sdk.Screen.ISuccessScreenProvider p16, global::Valdalor.Sdk.Enums.LivenessCheck p17, bool p18) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so Handle is normally still zero here. If a Java
			// peer is already attached when the body runs, the constructor returns instead of
			// creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Turns p2 into a Java string local reference before the argument array is filled. The
			// reference has to stay valid until the Java constructor has run, so it is deleted
			// only in the finally block.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				// The 19 slots follow the descriptor string from left to right: each L...; entry
				// takes an object handle and each Z takes a bool. Slots 1 and 3 are both Z, so
				// swapping them would raise no error and would just hand each flag to the other
				// parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [19];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null.
				// Otherwise the wrapper's current Handle is stored as a bare value, which is why
				// p0 is kept alive in the finally block.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// Slot 2 takes the Java string reference made above, not the .NET string p2.
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				// p4 goes into the Language slot with the same null-to-zero rule as slot 0.
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// Slots 5 to 11 are the seven consecutive Z entries, ZZZZZZZ, in the descriptor.
				// Each takes p5 through p11 in order.
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9);
				__args [10] = new JniArgumentValue (p10);
				__args [11] = new JniArgumentValue (p11);
				// Slot 12 matches the NFCScan entry that follows the seven Z flags in the
				// descriptor, so p12 is the thirteenth Java argument.
				__args [12] = new JniArgumentValue ((p12 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p12).Handle);
				__args [13] = new JniArgumentValue (p13);
				// The three provider arguments are interfaces. The explicit cast to
				// Java.Lang.Object works only for implementations that derive from that class; any
				// other implementation throws InvalidCastException here, before Java is called,
				// and the finally block still frees the string.
				__args [14] = new JniArgumentValue ((p14 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p14).Handle);
				__args [15] = new JniArgumentValue ((p15 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p15).Handle);
				__args [16] = new JniArgumentValue ((p16 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p16).Handle);
				// Slot 17 carries the LivenessCheck handle and slot 18, the last Z in the
				// descriptor, carries p18.
				__args [17] = new JniArgumentValue ((p17 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p17).Handle);
				__args [18] = new JniArgumentValue (p18);
				// StartCreateInstance gets the descriptor, the run-time type and the filled array,
				// and returns a local reference to the new Java object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/valdalor/sdk/ValdalorConfig$Mode;ZLjava/lang/String;ZLcom/valdalor/sdk/enums/Language;ZZZZZZZLcom/valdalor/sdk/enums/NFCScan;ZLcom/valdalor/sdk/screen/LoadingScreenProvider;Lcom/valdalor/sdk/screen/StartScreenProvider;Lcom/valdalor/sdk/screen/SuccessScreenProvider;Lcom/valdalor/sdk/enums/LivenessCheck;Z)V", GetType (), __args);
				// SetHandle binds that reference to this wrapper. With TransferLocalRef the
				// wrapper takes over the local reference, so nothing here deletes it a second
				// time.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs only after SetHandle, so FinishCreateInstance sees this wrapper already
				// bound to its Java peer. It must get the same descriptor and the same argument
				// array as StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/valdalor/sdk/ValdalorConfig$Mode;ZLjava/lang/String;ZLcom/valdalor/sdk/enums/Language;ZZZZZZZLcom/valdalor/sdk/enums/NFCScan;ZLcom/valdalor/sdk/screen/LoadingScreenProvider;Lcom/valdalor/sdk/screen/StartScreenProvider;Lcom/valdalor/sdk/screen/SuccessScreenProvider;Lcom/valdalor/sdk/enums/LivenessCheck;Z)V", this, __args);
			} finally {
				// Runs on success and on any exception, so the temporary string reference never
				// outlives the call. JNI local reference tables are limited in size.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				// The argument array holds raw handles that the GC does not track. KeepAlive keeps
				// each wrapper, and so its handle, reachable until the Java call has returned.
				// Booleans need no such step, and p2 is covered by its own local reference.
				GC.KeepAlive (p0);
				GC.KeepAlive (p4);
				GC.KeepAlive (p12);
				GC.KeepAlive (p14);
				GC.KeepAlive (p15);
				GC.KeepAlive (p16);
				GC.KeepAlive (p17);
			}
		}

		/// <summary>
		/// Each property getter calls its Java getter again on every access. Nothing is cached on
		/// the managed side, so each read costs one JNI call and returns whatever Java reports at
		/// that moment.
		/// </summary>
		public unsafe string IdentityVerificationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getIdentityVerificationId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getIdentityVerificationId", "()Ljava/lang/String;", "")]
			get {
				// The key joins the Java method name and its JNI signature with a dot. _members
				// resolves and caches the method ID from it, and a typo would only show up at run
				// time.
				const string __id = "getIdentityVerificationId.()Ljava/lang/String;";
				// A non-virtual call runs exactly this class's getIdentityVerificationId, never an
				// override. The argument pointer is null because the Java method takes no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string and, because of
				// TransferLocalRef, releases the local reference. A null Java result comes back as
				// null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Boolean getters get a JNI boolean back as a plain bool, so there is no reference to wrap
		/// or release.
		/// </summary>
		public unsafe bool IsDriverLicenseBacksideRequired {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='isDriverLicenseBacksideRequired' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isDriverLicenseBacksideRequired", "()Z", "")]
			get {
				const string __id = "isDriverLicenseBacksideRequired.()Z";
				// The "()Z" part of the key above is what selects the boolean-returning invoke; a
				// key whose signature did not match the Java method would fail when the method is
				// looked up.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Returns an object wrapper from GetObject rather than a .NET value type, so the result is
		/// a reference that can be null.
		/// </summary>
		public unsafe global::Valdalor.Sdk.Enums.Language Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getLanguage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLanguage", "()Lcom/valdalor/sdk/enums/Language;", "")]
			get {
				const string __id = "getLanguage.()Lcom/valdalor/sdk/enums/Language;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject<T> takes ownership of the returned local reference. It reuses a
				// wrapper already registered for that Java object when one exists, and otherwise
				// makes a new one. A null reference gives null.
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.Enums.Language> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as Language: a fresh JNI call on each read, wrapped through GetObject.
		/// </summary>
		public unsafe global::Valdalor.Sdk.Enums.LivenessCheck LivenessCheck {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getLivenessCheck' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLivenessCheck", "()Lcom/valdalor/sdk/enums/LivenessCheck;", "")]
			get {
				const string __id = "getLivenessCheck.()Lcom/valdalor/sdk/enums/LivenessCheck;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.Enums.LivenessCheck> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Java-side provider as the interface type. When the managed object originally
		/// passed in is still registered for that Java instance, GetObject can hand back that same
		/// object.
		/// </summary>
		public unsafe global::Com.Valdalor.Sdk.Screen.ILoadingScreenProvider LoadingScreenProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getLoadingScreenProvider' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLoadingScreenProvider", "()Lcom/valdalor/sdk/screen/LoadingScreenProvider;", "")]
			get {
				const string __id = "getLoadingScreenProvider.()Lcom/valdalor/sdk/screen/LoadingScreenProvider;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Screen.ILoadingScreenProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Inside Copy a parameter of the same name hides this property, so code there that reads
		/// NFCScan gets the argument, not this value.
		/// </summary>
		public unsafe global::Valdalor.Sdk.Enums.NFCScan NFCScan {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getNFCScan' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getNFCScan", "()Lcom/valdalor/sdk/enums/NFCScan;", "")]
			get {
				const string __id = "getNFCScan.()Lcom/valdalor/sdk/enums/NFCScan;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.Enums.NFCScan> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Another parameterless boolean getter: key "getRecordProcess.()Z", no arguments, result
		/// returned directly.
		/// </summary>
		public unsafe bool RecordProcess {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getRecordProcess' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRecordProcess", "()Z", "")]
			get {
				const string __id = "getRecordProcess.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Each boolean property below follows the same three-step pattern: build the key, invoke
		/// non-virtually on this instance, return the bool.
		/// </summary>
		public unsafe bool RemoveSelfieFrame {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getRemoveSelfieFrame' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRemoveSelfieFrame", "()Z", "")]
			get {
				const string __id = "getRemoveSelfieFrame.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool ShowIdentificationWaitingPage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getShowIdentificationWaitingPage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShowIdentificationWaitingPage", "()Z", "")]
			get {
				const string __id = "getShowIdentificationWaitingPage.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Reads the flag through the getter named in the key. Copy's sixth parameter,
		/// showSelfieWithDocumentScreen, has the matching name.
		/// </summary>
		public unsafe bool ShowSelfieWithDocumentScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getShowSelfieWithDocumentScreen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShowSelfieWithDocumentScreen", "()Z", "")]
			get {
				const string __id = "getShowSelfieWithDocumentScreen.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool ShowSplashScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getShowSplashScreen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShowSplashScreen", "()Z", "")]
			get {
				const string __id = "getShowSplashScreen.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Reads the Java getter getShowStartScreen. Builder.ShowStartScreen below calls a
		/// different Java method, showStartScreen, which takes a bool.
		/// </summary>
		public unsafe bool ShowStartScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getShowStartScreen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShowStartScreen", "()Z", "")]
			get {
				const string __id = "getShowStartScreen.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool ShowSuccess {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getShowSuccess' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShowSuccess", "()Z", "")]
			get {
				const string __id = "getShowSuccess.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool ShowTermsScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getShowTermsScreen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShowTermsScreen", "()Z", "")]
			get {
				const string __id = "getShowTermsScreen.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool ShowWaitingScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getShowWaitingScreen' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getShowWaitingScreen", "()Z", "")]
			get {
				const string __id = "getShowWaitingScreen.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// The last boolean getter. Copy's nineteenth and final parameter,
		/// skipRegistrationIfDriverLicense, has the matching name.
		/// </summary>
		public unsafe bool SkipRegistrationIfDriverLicense {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getSkipRegistrationIfDriverLicense' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSkipRegistrationIfDriverLicense", "()Z", "")]
			get {
				const string __id = "getSkipRegistrationIfDriverLicense.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Provider getters wrap the result with GetObject of the interface type, so a null Java
		/// value reads back as null.
		/// </summary>
		public unsafe global::Com.Valdalor.Sdk.Screen.IStartScreenProvider StartScreenProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getStartScreenProvider' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStartScreenProvider", "()Lcom/valdalor/sdk/screen/StartScreenProvider;", "")]
			get {
				const string __id = "getStartScreenProvider.()Lcom/valdalor/sdk/screen/StartScreenProvider;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Screen.IStartScreenProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same as the start-screen provider getter, but for the success-screen provider.
		/// </summary>
		public unsafe global::Com.Valdalor.Sdk.Screen.ISuccessScreenProvider SuccessScreenProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getSuccessScreenProvider' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSuccessScreenProvider", "()Lcom/valdalor/sdk/screen/SuccessScreenProvider;", "")]
			get {
				const string __id = "getSuccessScreenProvider.()Lcom/valdalor/sdk/screen/SuccessScreenProvider;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Screen.ISuccessScreenProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Lcom/valdalor/sdk/ValdalorConfig$Mode;", "")]
		public unsafe global::Valdalor.Sdk.ValdalorConfig.Mode Component1 ()
		{
			// ComponentN methods are positional accessors. The return type of each ComponentN
			// matches the type of the constructor and Copy parameter at position N, counted from
			// 1; Component1 returns Mode, like the first argument. These methods sit in string
			// order, so Component10 through Component19 come before Component2.
			const string __id = "component1.()Lcom/valdalor/sdk/ValdalorConfig$Mode;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component10' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component10", "()Z", "")]
		public unsafe bool Component10 ()
		{
			// Copy's tenth parameter, whose type is bool like this return value, is named
			// recordProcess.
			const string __id = "component10.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component11' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component11", "()Z", "")]
		public unsafe bool Component11 ()
		{
			// Copy's eleventh parameter, also bool, is named removeSelfieFrame.
			const string __id = "component11.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component12' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component12", "()Z", "")]
		public unsafe bool Component12 ()
		{
			// Copy's twelfth parameter, also bool, is named showIdentificationWaitingPage.
			const string __id = "component12.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component13' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component13", "()Lcom/valdalor/sdk/enums/NFCScan;", "")]
		public unsafe global::Valdalor.Sdk.Enums.NFCScan Component13 ()
		{
			// Position 13 holds the NFCScan value, slot 12 in the zero-based argument arrays. The
			// result is wrapped by GetObject and may be null.
			const string __id = "component13.()Lcom/valdalor/sdk/enums/NFCScan;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.Enums.NFCScan> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component14' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component14", "()Z", "")]
		public unsafe bool Component14 ()
		{
			// Copy's fourteenth parameter, bool, is named isDriverLicenseBacksideRequired.
			const string __id = "component14.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component15' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component15", "()Lcom/valdalor/sdk/screen/LoadingScreenProvider;", "")]
		public unsafe global::Com.Valdalor.Sdk.Screen.ILoadingScreenProvider Component15 ()
		{
			// Position 15 holds the loading-screen provider, slot 14 in the argument arrays.
			const string __id = "component15.()Lcom/valdalor/sdk/screen/LoadingScreenProvider;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Screen.ILoadingScreenProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component16' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component16", "()Lcom/valdalor/sdk/screen/StartScreenProvider;", "")]
		public unsafe global::Com.Valdalor.Sdk.Screen.IStartScreenProvider Component16 ()
		{
			// Position 16 holds the start-screen provider.
			const string __id = "component16.()Lcom/valdalor/sdk/screen/StartScreenProvider;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Screen.IStartScreenProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component17' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component17", "()Lcom/valdalor/sdk/screen/SuccessScreenProvider;", "")]
		public unsafe global::Com.Valdalor.Sdk.Screen.ISuccessScreenProvider Component17 ()
		{
			// Position 17 holds the success-screen provider.
			const string __id = "component17.()Lcom/valdalor/sdk/screen/SuccessScreenProvider;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Valdalor.Sdk.Screen.ISuccessScreenProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component18' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component18", "()Lcom/valdalor/sdk/enums/LivenessCheck;", "")]
		public unsafe global::Valdalor.Sdk.Enums.LivenessCheck Component18 ()
		{
			// Position 18 holds the LivenessCheck value.
			const string __id = "component18.()Lcom/valdalor/sdk/enums/LivenessCheck;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.Enums.LivenessCheck> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component19' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component19", "()Z", "")]
		public unsafe bool Component19 ()
		{
			// Position 19 is the last bool, named skipRegistrationIfDriverLicense in Copy.
			const string __id = "component19.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Z", "")]
		public unsafe bool Component2 ()
		{
			// Copy's second parameter, bool, is named showSplashScreen.
			const string __id = "component2.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			// Position 3 is the only string. GetString turns it back into a .NET string and frees
			// the local reference.
			const string __id = "component3.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Z", "")]
		public unsafe bool Component4 ()
		{
			// Copy's fourth parameter, bool, is named showSuccess.
			const string __id = "component4.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Lcom/valdalor/sdk/enums/Language;", "")]
		public unsafe global::Valdalor.Sdk.Enums.Language Component5 ()
		{
			// Position 5 holds the Language value, wrapped by GetObject.
			const string __id = "component5.()Lcom/valdalor/sdk/enums/Language;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.Enums.Language> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component6' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()Z", "")]
		public unsafe bool Component6 ()
		{
			// Copy's sixth parameter is named showSelfieWithDocumentScreen.
			const string __id = "component6.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component7' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()Z", "")]
		public unsafe bool Component7 ()
		{
			// Copy's seventh parameter is named showWaitingScreen.
			const string __id = "component7.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component8' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component8", "()Z", "")]
		public unsafe bool Component8 ()
		{
			// Copy's eighth parameter is named showTermsScreen.
			const string __id = "component8.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='component9' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component9", "()Z", "")]
		public unsafe bool Component9 ()
		{
			// Copy's ninth parameter is named showStartScreen.
			const string __id = "component9.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='copy' and count(parameter)=19 and parameter[1][@type='com.valdalor.sdk.ValdalorConfig.Mode'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='com.valdalor.sdk.enums.Language'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='boolean'] and parameter[9][@type='boolean'] and parameter[10][@type='boolean'] and parameter[11][@type='boolean'] and parameter[12][@type='boolean'] and parameter[13][@type='com.valdalor.sdk.enums.NFCScan'] and parameter[14][@type='boolean'] and parameter[15][@type='com.valdalor.sdk.screen.LoadingScreenProvider'] and parameter[16][@type='com.valdalor.sdk.screen.StartScreenProvider'] and parameter[17][@type='com.valdalor.sdk.screen.SuccessScreenProvider'] and parameter[18][@type='com.valdalor.sdk.enums.LivenessCheck'] and parameter[19][@type='boolean']]"
		[global::Android.Runtime.Register ("copy", "(Lcom/valdalor/sdk/ValdalorConfig$Mode;ZLjava/lang/String;ZLcom/valdalor/sdk/enums/Language;ZZZZZZZLcom/valdalor/sdk/enums/NFCScan;ZLcom/valdalor/sdk/screen/LoadingScreenProvider;Lcom/valdalor/sdk/screen/StartScreenProvider;Lcom/valdalor/sdk/screen/SuccessScreenProvider;Lcom/valdalor/sdk/enums/LivenessCheck;Z)Lcom/valdalor/sdk/ValdalorConfig;", "")]
		public unsafe global::Valdalor.Sdk.ValdalorConfig Copy (global::Valdalor.Sdk.ValdalorConfig.Mode mode, bool showSplashScreen, string identityVerificationId, bool showSuccess, global::Valdalor.Sdk.Enums.Language language, bool showSelfieWithDocumentScreen, bool showWaitingScreen, bool showTermsScreen, bool showStartScreen, bool recordProcess, bool removeSelfieFrame, bool showIdentificationWaitingPage, global::Valdalor.Sdk.Enums.NFCScan NFCScan, bool isDriverLicenseBacksideRequired, global::Com.Valdalor.Sdk.Screen.ILoadingScreenProvider loadingScreenProvider, global::Com.Valdalor.Sdk.Screen.IStartScreenProvider startScreenProvider, global::Com.Valdalor.Sdk.Screen.ISuccessScreenProvider successScreenProvider, global::Valdalor.Sdk.Enums.LivenessCheck livenessCheck, bool skipRegistrationIfDriverLicense)
		{
			// Copy takes all 19 values explicitly and reads nothing from this instance on the
			// managed side. To change one value, pass the current ones for the rest, for example
			// Component1() for mode and Component3() for identityVerificationId.
			const string __id = "copy.(Lcom/valdalor/sdk/ValdalorConfig$Mode;ZLjava/lang/String;ZLcom/valdalor/sdk/enums/Language;ZZZZZZZLcom/valdalor/sdk/enums/NFCScan;ZLcom/valdalor/sdk/screen/LoadingScreenProvider;Lcom/valdalor/sdk/screen/StartScreenProvider;Lcom/valdalor/sdk/screen/SuccessScreenProvider;Lcom/valdalor/sdk/enums/LivenessCheck;Z)Lcom/valdalor/sdk/ValdalorConfig;";
			// Made before the try block and released in finally, so the Java string reference
			// lives exactly as long as the call.
			IntPtr native_identityVerificationId = global::Android.Runtime.JNIEnv.NewString (identityVerificationId);
			try {
				// Same slot layout as the constructor's array: object handles at 0, 2, 4, 12 and
				// 14 to 17, and bools everywhere else.
				JniArgumentValue* __args = stackalloc JniArgumentValue [19];
				__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [1] = new JniArgumentValue (showSplashScreen);
				__args [2] = new JniArgumentValue (native_identityVerificationId);
				__args [3] = new JniArgumentValue (showSuccess);
				__args [4] = new JniArgumentValue ((language == null) ? IntPtr.Zero : ((global::Java.Lang.Object) language).Handle);
				__args [5] = new JniArgumentValue (showSelfieWithDocumentScreen);
				__args [6] = new JniArgumentValue (showWaitingScreen);
				__args [7] = new JniArgumentValue (showTermsScreen);
				__args [8] = new JniArgumentValue (showStartScreen);
				__args [9] = new JniArgumentValue (recordProcess);
				__args [10] = new JniArgumentValue (removeSelfieFrame);
				__args [11] = new JniArgumentValue (showIdentificationWaitingPage);
				// Here NFCScan is the parameter, which hides this class's NFCScan property inside
				// Copy, so the null test and the cast act on the argument.
				__args [12] = new JniArgumentValue ((NFCScan == null) ? IntPtr.Zero : ((global::Java.Lang.Object) NFCScan).Handle);
				__args [13] = new JniArgumentValue (isDriverLicenseBacksideRequired);
				// The provider casts carry the same precondition as in the constructor: an
				// implementation that is not a Java.Lang.Object throws InvalidCastException before
				// the call.
				__args [14] = new JniArgumentValue ((loadingScreenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loadingScreenProvider).Handle);
				__args [15] = new JniArgumentValue ((startScreenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) startScreenProvider).Handle);
				__args [16] = new JniArgumentValue ((successScreenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) successScreenProvider).Handle);
				__args [17] = new JniArgumentValue ((livenessCheck == null) ? IntPtr.Zero : ((global::Java.Lang.Object) livenessCheck).Handle);
				__args [18] = new JniArgumentValue (skipRegistrationIfDriverLicense);
				// Unlike the constructor, this is an ordinary method call on this instance, and it
				// returns a local reference to the resulting config.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned config. A null Java result gives null rather than a wrapper.
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary string and then keeps the seven reference arguments alive
				// until this point, whether the call returned or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_identityVerificationId);
				GC.KeepAlive (mode);
				GC.KeepAlive (language);
				GC.KeepAlive (NFCScan);
				GC.KeepAlive (loadingScreenProvider);
				GC.KeepAlive (startScreenProvider);
				GC.KeepAlive (successScreenProvider);
				GC.KeepAlive (livenessCheck);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig']/method[@name='getMode' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getMode", "()Lcom/valdalor/sdk/ValdalorConfig$Mode;", "")]
		public unsafe global::Valdalor.Sdk.ValdalorConfig.Mode GetMode ()
		{
			// Returns the same type as Component1, but through the Java method getMode rather than
			// component1.
			const string __id = "getMode.()Lcom/valdalor/sdk/ValdalorConfig$Mode;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("com/valdalor/sdk/ValdalorConfig$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object {


			/// <summary>
			/// Builder's own class handle, taken from Builder's table rather than the outer class's
			/// table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies Builder's static table to the Java.Lang.Object base, hidden from debugger
			/// views and editor completion.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class and type for Builder, both taken from Builder's _members.
			/// </summary>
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
			/// Used when an existing Java builder reference is wrapped, for example when
			/// GetObject&lt;Builder&gt; wraps a setter's return value and finds no registered
			/// wrapper.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The $ in the JNI name marks Builder as a nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valdalor/sdk/ValdalorConfig$Builder", typeof (Builder));


			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/constructor[@name='ValdalorConfig.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the config constructor: if a peer is already attached, no second
				// Java builder is created.
				if (Handle != IntPtr.Zero)
					return;

				// "()V" selects the no-argument Java constructor, so the argument pointer is null.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes over the new local reference before the construction is
				// finished.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with this wrapper already bound to its Java peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/valdalor/sdk/ValdalorConfig;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig Build ()
			{
				// Build is the only member in this file that turns a Builder into a config. The
				// config is whatever the Java build method returns, wrapped by GetObject.
				const string __id = "build.()Lcom/valdalor/sdk/ValdalorConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='ignoreLivenessError' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("ignoreLivenessError", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder IgnoreLivenessError (bool ignoreLivenessErrors)
			{
				// The Obsolete attribute makes each call site raise compiler warning CS0618. The
				// method itself still makes the call: one bool in, one Builder out.
				const string __id = "ignoreLivenessError.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				// There is only a bool argument, so there is no string to free or reference to
				// keep alive, and no try/finally is needed.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ignoreLivenessErrors);
				// The returned Builder is a wrapper for whatever builder the Java method returns.
				// Chain the next call on this return value, since this code does not check that it
				// is the same object as this.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='ignoreVerificationErrors' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("ignoreVerificationErrors", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder IgnoreVerificationErrors (bool ignoreVerificationErrors)
			{
				// Obsolete, with the same one-bool, Builder-returning shape as
				// IgnoreLivenessError.
				const string __id = "ignoreVerificationErrors.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ignoreVerificationErrors);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='recordProcess' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("recordProcess", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder RecordProcess (bool recordProcess)
			{
				// The Builder method RecordProcess is a separate member from the outer class's
				// RecordProcess property. It sets a value through Java, while the property reads
				// one.
				const string __id = "recordProcess.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (recordProcess);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setDriverLicenseBacksideRequired' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setDriverLicenseBacksideRequired", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetDriverLicenseBacksideRequired (bool isRequired)
			{
				// Obsolete; passes isRequired as the single Z argument.
				const string __id = "setDriverLicenseBacksideRequired.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isRequired);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setIdentityVerificationId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setIdentityVerificationId", "(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetIdentityVerificationId (string identificationId)
			{
				// The one string setter besides the string overload of SetLanguage.
				const string __id = "setIdentityVerificationId.(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				// A null identificationId is passed on through NewString; the Java side decides
				// what that means.
				IntPtr native_identificationId = global::Android.Runtime.JNIEnv.NewString (identificationId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_identificationId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the string reference even if the Java call throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_identificationId);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='com.valdalor.sdk.enums.Language']]"
			[global::Android.Runtime.Register ("setLanguage", "(Lcom/valdalor/sdk/enums/Language;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetLanguage (global::Valdalor.Sdk.Enums.Language language)
			{
				// Overload for the Language object. No local reference is made, so the try/finally
				// exists only to keep language alive until the call returns.
				const string __id = "setLanguage.(Lcom/valdalor/sdk/enums/Language;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((language == null) ? IntPtr.Zero : ((global::Java.Lang.Object) language).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (language);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetLanguage (string languageString)
			{
				// Overload for a language given as a string. A call such as SetLanguage(null) does
				// not compile, because both overloads fit, so cast null to string or to Language
				// to choose one.
				const string __id = "setLanguage.(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				// The string is converted here and freed in finally, as in
				// SetIdentityVerificationId.
				IntPtr native_languageString = global::Android.Runtime.JNIEnv.NewString (languageString);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_languageString);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_languageString);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setLivenessCheckMode' and count(parameter)=1 and parameter[1][@type='com.valdalor.sdk.enums.LivenessCheck']]"
			[global::Android.Runtime.Register ("setLivenessCheckMode", "(Lcom/valdalor/sdk/enums/LivenessCheck;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetLivenessCheckMode (global::Valdalor.Sdk.Enums.LivenessCheck mode)
			{
				// Obsolete. Its parameter is named mode but has the type LivenessCheck, so it has
				// nothing to do with SetMode below.
				const string __id = "setLivenessCheckMode.(Lcom/valdalor/sdk/enums/LivenessCheck;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null mode is passed to Java as null.
					__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mode);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setLoadingScreenProvider' and count(parameter)=1 and parameter[1][@type='com.valdalor.sdk.screen.LoadingScreenProvider']]"
			[global::Android.Runtime.Register ("setLoadingScreenProvider", "(Lcom/valdalor/sdk/screen/LoadingScreenProvider;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetLoadingScreenProvider (global::Com.Valdalor.Sdk.Screen.ILoadingScreenProvider provider)
			{
				// Takes the loading-screen provider; the cast to Java.Lang.Object has the same
				// precondition as in the constructor.
				const string __id = "setLoadingScreenProvider.(Lcom/valdalor/sdk/screen/LoadingScreenProvider;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (provider);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setMode' and count(parameter)=1 and parameter[1][@type='com.valdalor.sdk.ValdalorConfig.Mode']]"
			[global::Android.Runtime.Register ("setMode", "(Lcom/valdalor/sdk/ValdalorConfig$Mode;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetMode (global::Valdalor.Sdk.ValdalorConfig.Mode mode)
			{
				// Sets the Mode value, Live or Test, on the Java builder. The object is kept alive
				// until the call returns.
				const string __id = "setMode.(Lcom/valdalor/sdk/ValdalorConfig$Mode;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((mode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (mode);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setNFCScanMode' and count(parameter)=1 and parameter[1][@type='com.valdalor.sdk.enums.NFCScan']]"
			[global::Android.Runtime.Register ("setNFCScanMode", "(Lcom/valdalor/sdk/enums/NFCScan;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetNFCScanMode (global::Valdalor.Sdk.Enums.NFCScan NFCScan)
			{
				// Obsolete. It passes the NFCScan handle, or null, as the single argument.
				const string __id = "setNFCScanMode.(Lcom/valdalor/sdk/enums/NFCScan;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((NFCScan == null) ? IntPtr.Zero : ((global::Java.Lang.Object) NFCScan).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (NFCScan);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setRemoveSelfieFrame' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setRemoveSelfieFrame", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetRemoveSelfieFrame (bool remove)
			{
				// Not marked obsolete. It passes remove as the single Z argument.
				const string __id = "setRemoveSelfieFrame.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (remove);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setSkipRegistrationIfDriverLicense' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setSkipRegistrationIfDriverLicense", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetSkipRegistrationIfDriverLicense (bool skipRegistrationIfDriverLicense)
			{
				// Sets the value that the config later exposes through
				// SkipRegistrationIfDriverLicense.
				const string __id = "setSkipRegistrationIfDriverLicense.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (skipRegistrationIfDriverLicense);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setStartScreenProvider' and count(parameter)=1 and parameter[1][@type='com.valdalor.sdk.screen.StartScreenProvider']]"
			[global::Android.Runtime.Register ("setStartScreenProvider", "(Lcom/valdalor/sdk/screen/StartScreenProvider;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetStartScreenProvider (global::Com.Valdalor.Sdk.Screen.IStartScreenProvider provider)
			{
				// Start-screen provider setter, with the same cast and KeepAlive handling as the
				// loading-screen setter.
				const string __id = "setStartScreenProvider.(Lcom/valdalor/sdk/screen/StartScreenProvider;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (provider);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='setSuccessScreenProvider' and count(parameter)=1 and parameter[1][@type='com.valdalor.sdk.screen.SuccessScreenProvider']]"
			[global::Android.Runtime.Register ("setSuccessScreenProvider", "(Lcom/valdalor/sdk/screen/SuccessScreenProvider;)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder SetSuccessScreenProvider (global::Com.Valdalor.Sdk.Screen.ISuccessScreenProvider provider)
			{
				// Success-screen provider setter, with the same cast and KeepAlive handling.
				const string __id = "setSuccessScreenProvider.(Lcom/valdalor/sdk/screen/SuccessScreenProvider;)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					GC.KeepAlive (provider);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='showConsentScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("showConsentScreen", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder ShowConsentScreen (bool showConsentScreen)
			{
				// Obsolete; it calls the Java method showConsentScreen.
				const string __id = "showConsentScreen.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showConsentScreen);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='showIdentificationWaitingScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("showIdentificationWaitingScreen", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder ShowIdentificationWaitingScreen (bool showIdentificationWaitingScreen)
			{
				// Not obsolete. The Java method it calls is named showIdentificationWaitingScreen,
				// while the config getter reads getShowIdentificationWaitingPage.
				const string __id = "showIdentificationWaitingScreen.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showIdentificationWaitingScreen);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='showSelfieWithDocumentScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("showSelfieWithDocumentScreen", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder ShowSelfieWithDocumentScreen (bool showSelfieWithDocumentScreen)
			{
				// Obsolete, although the config still exposes ShowSelfieWithDocumentScreen for
				// reading.
				const string __id = "showSelfieWithDocumentScreen.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showSelfieWithDocumentScreen);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='showSplashScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("showSplashScreen", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder ShowSplashScreen (bool showSplashScreen)
			{
				// Passes the flag to Java's showSplashScreen; the config reads it back through
				// ShowSplashScreen.
				const string __id = "showSplashScreen.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showSplashScreen);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='showStartScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("showStartScreen", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder ShowStartScreen (bool showStartScreen)
			{
				// ShowStartScreen and ShowStartStartScreen both take a bool named showStartScreen
				// but call different Java methods. Only ShowStartStartScreen is marked obsolete.
				const string __id = "showStartScreen.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showStartScreen);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='showStartStartScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("showStartStartScreen", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			[global::System.Obsolete (@"deprecated")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder ShowStartStartScreen (bool showStartScreen)
			{
				// Calls the Java method showStartStartScreen, not showStartScreen.
				const string __id = "showStartStartScreen.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showStartScreen);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Builder']/method[@name='showSuccessScreen' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("showSuccessScreen", "(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;", "")]
			public unsafe global::Valdalor.Sdk.ValdalorConfig.Builder ShowSuccessScreen (bool showSuccessScreen)
			{
				// The last builder setter. Like all the others, it returns a Builder so calls can
				// be chained and finished with Build.
				const string __id = "showSuccessScreen.(Z)Lcom/valdalor/sdk/ValdalorConfig$Builder;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showSuccessScreen);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}

		[global::Android.Runtime.Register ("com/valdalor/sdk/ValdalorConfig$Mode", DoNotGenerateAcw=true)]
		public sealed partial class Mode : global::Java.Lang.Enum {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Mode']/field[@name='LIVE']"
			[global::Android.Runtime.Register ("LIVE")]
			public static global::Valdalor.Sdk.ValdalorConfig.Mode Live {
				// Each read fetches the static Java field LIVE again; no wrapper is cached in this
				// code. To compare results, use Equals rather than relying on two reads giving the
				// same managed reference.
				get {
					const string __id = "LIVE.Lcom/valdalor/sdk/ValdalorConfig$Mode;";

					// The key is the field name plus its JNI type, and GetObjectValue returns a
					// local reference.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject takes ownership of that reference and returns a Mode wrapper.
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Mode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}


			// Metadata.xml XPath field reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Mode']/field[@name='TEST']"
			[global::Android.Runtime.Register ("TEST")]
			public static global::Valdalor.Sdk.ValdalorConfig.Mode Test {
				// Same pattern as Live, for the static field TEST.
				get {
					const string __id = "TEST.Lcom/valdalor/sdk/ValdalorConfig$Mode;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Mode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}


			/// <summary>
			/// Handle of the Java class object for Mode, from Mode's own table.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies Mode's static table to its Java.Lang.Enum base.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class and managed type for Mode, both taken from _members.
			/// </summary>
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
			/// The only constructor. A Mode is obtained only from Java, through Live, Test, ValueOf
			/// or Values.
			/// </summary>
			internal Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The $ marks Mode as nested inside the Java config class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/valdalor/sdk/ValdalorConfig$Mode", typeof (Mode));


			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Mode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorConfig$Mode;", "")]
			public static unsafe global::Valdalor.Sdk.ValdalorConfig.Mode ValueOf (string p0)
			{
				// Static lookup by constant name. The names registered above are LIVE and TEST.
				// Lookup matches the Java constant name, so a .NET-style name such as "Live" is
				// not the registered one.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/ValdalorConfig$Mode;";
				// The name becomes a Java string local reference, which is freed in finally.
				IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// A static call, so there is no instance argument, only the key and the array.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Valdalor.Sdk.ValdalorConfig.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the name's reference whether the lookup succeeded or threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.valdalor.sdk']/class[@name='ValdalorConfig.Mode']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/valdalor/sdk/ValdalorConfig$Mode;", "")]
			public static unsafe global::Valdalor.Sdk.ValdalorConfig.Mode[] Values ()
			{
				// Returns every constant of the Java Mode type, read fresh on each call.
				const string __id = "values.()[Lcom/valdalor/sdk/ValdalorConfig$Mode;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the Java array into a managed array with element type Mode and
				// takes over its local reference. The cast is needed because GetArray returns
				// System.Array. The elements keep the Java array's order.
				return (global::Valdalor.Sdk.ValdalorConfig.Mode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Valdalor.Sdk.ValdalorConfig.Mode));
			}
		}
	}
}
#pragma warning restore 1591
