/*
 * Wraps the Java enum com/kyc/valdalor/enums/Language, exposing eight constants, the per-constant
 * Country and LanguageString strings, and the static valueOf and values lookups. Each constant
 * property re-reads its Java static field, and each string property invokes the matching Java
 * getter, all through the cached _members table. Because the class declares a member named System,
 * every framework type inside it is written with the global:: prefix.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Kyc.Valdalor.Enums {

	/// <summary>
	/// <para>List of available language codes. </para>
	/// </summary>
	/// <java-name>
	/// com/kyc/valdalor/enums/Language
	/// </java-name>
	[global::Android.Runtime.Register ("com/kyc/valdalor/enums/Language", DoNotGenerateAcw=true)]
	public sealed class Language : global::Java.Lang.Enum {


		/// <java-name>
		/// Albanian
		/// </java-name>
		[global::Android.Runtime.Register ("Albanian")]
		public static global::Com.Kyc.Valdalor.Enums.Language Albanian {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("Albanian.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// English
		/// </java-name>
		[global::Android.Runtime.Register ("English")]
		public static global::Com.Kyc.Valdalor.Enums.Language English {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("English.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Estonian
		/// </java-name>
		[global::Android.Runtime.Register ("Estonian")]
		public static global::Com.Kyc.Valdalor.Enums.Language Estonian {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("Estonian.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// German
		/// </java-name>
		[global::Android.Runtime.Register ("German")]
		public static global::Com.Kyc.Valdalor.Enums.Language German {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("German.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Latvian
		/// </java-name>
		[global::Android.Runtime.Register ("Latvian")]
		public static global::Com.Kyc.Valdalor.Enums.Language Latvian {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("Latvian.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Lithuanian
		/// </java-name>
		[global::Android.Runtime.Register ("Lithuanian")]
		public static global::Com.Kyc.Valdalor.Enums.Language Lithuanian {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("Lithuanian.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// Russian
		/// </java-name>
		[global::Android.Runtime.Register ("Russian")]
		public static global::Com.Kyc.Valdalor.Enums.Language Russian {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("Russian.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// System
		/// </java-name>
		[global::Android.Runtime.Register ("System")]
		public static global::Com.Kyc.Valdalor.Enums.Language System {
			get {
				// Inside this class the simple name System now binds to this property rather than
				// to the System namespace, which is why the attributes and types here are spelled
				// global::System; dropping that prefix from any of them would stop the code from
				// compiling.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (_members.StaticFields.GetObjectValue ("System.Lcom/kyc/valdalor/enums/Language;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Raw JNI class handle taken from _members, for code that needs the Java class itself
		/// rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from _members, so the Java class and the
			// managed type reported to the Java.Lang.Object base describe the same binding.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Language (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <java-name>
		/// getCountry
		/// </java-name>
		public unsafe string Country {
			[global::Android.Runtime.Register ("getCountry", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCountry.()Ljava/lang/String;";
				// Country and LanguageString each call their Java getter nonvirtually on this
				// constant, so the implementation declared for this enum runs directly; the
				// returned string handle is converted and released through TransferLocalRef.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <java-name>
		/// getLanguageString
		/// </java-name>
		public unsafe string LanguageString {
			[global::Android.Runtime.Register ("getLanguageString", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLanguageString.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/kyc/valdalor/enums/Language;", "")]
		public static unsafe global::Com.Kyc.Valdalor.Enums.Language ValueOf (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// stackalloc keeps the one-slot JNI argument array on the stack, so nothing needs
				// freeing beyond the Java string released in the finally block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/kyc/valdalor/enums/Language;", __args);
				// The matching constant comes back as a local reference that GetObject hands to
				// the managed Language wrapper, so the caller does not release it.
				return global::Java.Lang.Object.GetObject<global::Com.Kyc.Valdalor.Enums.Language> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[global::Android.Runtime.Register ("values", "()[Lcom/kyc/valdalor/enums/Language;", "")]
		public static unsafe global::Com.Kyc.Valdalor.Enums.Language[] Values ()
		{
			// Java's values() returns a new array of every constant in declaration order on each
			// call, and GetArray converts it into a managed Language[] while taking over the
			// array's local reference.
			return (global::Com.Kyc.Valdalor.Enums.Language[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/kyc/valdalor/enums/Language;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Kyc.Valdalor.Enums.Language));
		}

		/// <summary>
		/// Initialized once with the type; the Java class name here must match the Register
		/// attribute on the class, since every field and method lookup above is resolved against
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/kyc/valdalor/enums/Language", typeof (Language));
	}
}
