/*
 * Exposes a Java enum of languages to C#. Each static property reads one Java enum constant on
 * every access, and each instance can report Java-side country and language strings. Every call
 * goes through the shared _members table, which resolves a Java member from a name-plus-signature
 * string. Objects are made only from Java references through the internal constructor, and ValueOf
 * and Values reach the Java enum's own static methods. Returned local JNI references are passed on
 * with TransferLocalRef, so the wrapping call takes ownership and callers free nothing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Valdalor.Sdk.Enums
{
	[Register ("com/valdalor/sdk/enums/Language", DoNotGenerateAcw = true)]
	public sealed class Language : Java.Lang.Enum
	{
		/// <summary>
		/// One table per class, bound to the Java class name. Every id string below, such as
		/// "getCountry.()Ljava/lang/String;", is a Java member name, a dot, then its JNI signature;
		/// it must match the Java class exactly, or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valdalor/sdk/enums/Language", typeof (Language));

		[Register ("Albanian")]
		public static Language Albanian {
			get {
				// The field key is the Java field name followed by its type descriptor. No managed
				// cache is kept, so each read crosses into Java, and GetObject turns the returned
				// local reference into a managed wrapper.
				var value = _members.StaticFields.GetObjectValue ("Albanian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Bulgarian")]
		public static Language Bulgarian {
			get {
				var value = _members.StaticFields.GetObjectValue ("Bulgarian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Dutch")]
		public static Language Dutch {
			get {
				var value = _members.StaticFields.GetObjectValue ("Dutch.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("English")]
		public static Language English {
			get {
				var value = _members.StaticFields.GetObjectValue ("English.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Estonian")]
		public static Language Estonian {
			get {
				var value = _members.StaticFields.GetObjectValue ("Estonian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("French")]
		public static Language French {
			get {
				var value = _members.StaticFields.GetObjectValue ("French.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("German")]
		public static Language German {
			get {
				var value = _members.StaticFields.GetObjectValue ("German.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Greek")]
		public static Language Greek {
			get {
				var value = _members.StaticFields.GetObjectValue ("Greek.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Italian")]
		public static Language Italian {
			get {
				var value = _members.StaticFields.GetObjectValue ("Italian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Latvian")]
		public static Language Latvian {
			get {
				var value = _members.StaticFields.GetObjectValue ("Latvian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Lithuanian")]
		public static Language Lithuanian {
			get {
				var value = _members.StaticFields.GetObjectValue ("Lithuanian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Romanian")]
		public static Language Romanian {
			get {
				var value = _members.StaticFields.GetObjectValue ("Romanian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Russian")]
		public static Language Russian {
			get {
				var value = _members.StaticFields.GetObjectValue ("Russian.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("Spanish")]
		public static Language Spanish {
			get {
				var value = _members.StaticFields.GetObjectValue ("Spanish.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Inside this class the simple name System now means this property, so framework types
		/// here have to be written as global::System.X or through imported names such as Type.
		/// </summary>
		[Register ("System")]
		public static Language System {
			get {
				var value = _members.StaticFields.GetObjectValue ("System.Lcom/valdalor/sdk/enums/Language;");
				return Java.Lang.Object.GetObject<Language> (value.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw handle of the Java class reference held by _members; callers do not own it and must
		/// not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both read _members, so they always name the same
			// Java class as the Register attribute.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. The runtime calls it with a Java reference and an ownership flag;
		/// C# code cannot create new constants.
		/// </summary>
		internal Language (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Country {
			[Register ("getCountry", "()Ljava/lang/String;", "")]
			get {
				const string id = "getCountry.()Ljava/lang/String;";
				// Runs getCountry nonvirtually on this instance. GetString converts the returned
				// local reference to a C# string and then releases it because of TransferLocalRef.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string LanguageString {
			[Register ("getLanguageString", "()Ljava/lang/String;", "")]
			get {
				const string id = "getLanguageString.()Ljava/lang/String;";
				// Same pattern as Country: one Java call, then a string conversion that releases
				// the local reference.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/valdalor/sdk/enums/Language;", "")]
		public static unsafe Language ValueOf (string p0)
		{
			const string id = "valueOf.(Ljava/lang/String;)Lcom/valdalor/sdk/enums/Language;";
			// NewString makes a local Java string that this method owns, and the finally releases
			// it whether the call returns or throws. Java's valueOf matches names exactly:
			// "English" finds the constant read by the English property, while "english" makes the
			// Java side throw.
			IntPtr nativeName = JNIEnv.NewString (p0);
			try {
				// The argument buffer lives on the stack only for this call.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (nativeName);
				var result = _members.StaticMethods.InvokeObjectMethod (id, args);
				return Java.Lang.Object.GetObject<Language> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeName);
			}
		}

		[Register ("values", "()[Lcom/valdalor/sdk/enums/Language;", "")]
		public static unsafe Language[] Values ()
		{
			const string id = "values.()[Lcom/valdalor/sdk/enums/Language;";
			var result = _members.StaticMethods.InvokeObjectMethod (id, null);
			// Java's values() returns the constants in Java declaration order, and GetArray turns
			// that array into a managed Language array. Do not assume that order matches the order
			// of the properties above.
			return (Language[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (Language));
		}
	}
}
