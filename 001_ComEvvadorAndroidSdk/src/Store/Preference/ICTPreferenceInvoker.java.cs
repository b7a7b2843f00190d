/*
 * Wraps a Java object that implements the ICTPreference interface so managed code can call it, and
 * lets Java call into a managed implementation of that interface. Outgoing calls look up a JNI
 * method ID on first use and cache it in a per-instance field. They then turn string, map and set
 * arguments into local JNI references, call through JNIEnv and delete those references afterwards.
 * Incoming calls reach the static n_ methods through delegates that the Get...Handler methods
 * build once and keep in static fields. The constructor must run first, since it sets class_ref,
 * which every method ID lookup uses and Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Store.Preference {
	/// <summary>
	/// Binds this type to the Java interface name; DoNotGenerateAcw=true means no Java callable
	/// wrapper class is produced for this invoker.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/evvador/android/sdk/store/preference/ICTPreference", DoNotGenerateAcw=true)]
	internal class ICTPreferenceInvoker : global::Java.Lang.Object, global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference {
		/// <summary>
		/// Shared by all instances: built from the Java interface name and this managed type, it
		/// supplies the interface's class reference and the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/store/preference/ICTPreference", typeof (ICTPreferenceInvoker));

		/// <summary>
		/// The handle of the interface class itself, not of the wrapped object's concrete class;
		/// only Validate uses it, for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime the shared member table so it can resolve this peer's Java type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class of the wrapped object captured in the constructor, not the
		/// interface class held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type the runtime uses together with ThresholdClass when deciding how calls
		/// on this peer are dispatched.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object; set in the constructor
		/// and reset to zero by Dispose. Every GetMethodID below resolves against it, so members
		/// must not be called after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The new modifier hides the base static GetObject so callers get the interface type back;
		/// transfer states whether the wrapper takes ownership of the handle.
		/// </summary>
		public static new global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (handle, transfer);
		}

		/// <summary>
		/// Called inside the constructor's base(...) argument, so a handle whose object does not
		/// implement the interface fails before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message names both the object's actual Java class and the interface, which makes
			// a wrong handle easy to spot.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.evvador.android.sdk.store.preference.ICTPreference"));
			// The handle passes through unchanged so it can be handed straight to the base
			// constructor.
			return handle;
		}

		/// <summary>
		/// Releases the class reference this wrapper owns before handing on to the base Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Guards against deleting the same global reference twice if Dispose runs more than
			// once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing marks the reference as released; a later Dispose then skips the delete.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// By the time the body runs, the base constructor has stored the validated handle in
		/// Handle, which the class lookup below needs.
		/// </summary>
		public ICTPreferenceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference to the object's actual class, for example
			// the implementing class rather than the interface.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference because a local reference is valid only until the
			// current native frame returns, while class_ref is used for the wrapper's whole life.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists, so it is freed
			// at once instead of waiting for the frame to end.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the isEmpty callback delegate; null until GetIsEmptyHandler is first
		/// called, then shared by all instances.
		/// </summary>
		static Delegate cb_isEmpty;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate through which Java's isEmpty reaches n_IsEmpty, creating it on the
		/// first request and returning the same object after that.
		/// </summary>
		static Delegate GetIsEmptyHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEmpty);
			return cb_isEmpty;
		}

		/// <summary>
		/// Entry point for Java-to-managed calls; native__this is the Java object whose managed
		/// peer must answer.
		/// </summary>
		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame; the peer
			// lookup must not take ownership of it or free it.
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the isEmpty method ID; IntPtr.Zero means it has not been looked up
		/// yet.
		/// </summary>
		IntPtr id_isEmpty;
		/// <summary>
		/// Forwards the read to the wrapped Java object each time; nothing is cached except the
		/// method ID.
		/// </summary>
		public unsafe bool IsEmpty {
			get {
				if (id_isEmpty == IntPtr.Zero)
					id_isEmpty = JNIEnv.GetMethodID (class_ref, "isEmpty", "()Z");
				// No argument array is built because the Java method takes none.
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isEmpty);
			}
		}

		/// <summary>
		/// Static cache for the changePreferenceName callback delegate, filled on first request.
		/// </summary>
		static Delegate cb_changePreferenceName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds, once, the delegate that lets Java's changePreferenceName call into
		/// n_ChangePreferenceName_Ljava_lang_String_.
		/// </summary>
		static Delegate GetChangePreferenceName_Ljava_lang_String_Handler ()
		{
			if (cb_changePreferenceName_Ljava_lang_String_ == null)
				cb_changePreferenceName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ChangePreferenceName_Ljava_lang_String_);
			return cb_changePreferenceName_Ljava_lang_String_;
		}

		/// <summary>
		/// native_prefName is a Java string reference owned by the caller; it is read here but
		/// never deleted.
		/// </summary>
		static void n_ChangePreferenceName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_prefName)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over the reference.
			string prefName = JNIEnv.GetString (native_prefName, JniHandleOwnership.DoNotTransfer);
			__this.ChangePreferenceName (prefName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for changePreferenceName, looked up against class_ref on first call.
		/// </summary>
		IntPtr id_changePreferenceName_Ljava_lang_String_;
		/// <summary>
		/// Passes the new name to the Java object as a fresh Java string that lives only for this
		/// call.
		/// </summary>
		public unsafe void ChangePreferenceName (string prefName)
		{
			if (id_changePreferenceName_Ljava_lang_String_ == IntPtr.Zero)
				id_changePreferenceName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "changePreferenceName", "(Ljava/lang/String;)V");
			// Creates a local reference that this method owns and must delete itself.
			IntPtr native_prefName = JNIEnv.NewString (prefName);
			// One JValue slot on the stack, matching the single String parameter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_prefName);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_changePreferenceName_Ljava_lang_String_, __args);
			// Deleted after the call returns, so the Java method has already used it and local
			// references do not pile up over many calls.
			JNIEnv.DeleteLocalRef (native_prefName);
		}

		/// <summary>
		/// Static cache for the readAll callback delegate.
		/// </summary>
		static Delegate cb_readAll;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate that routes Java's readAll to n_ReadAll.
		/// </summary>
		static Delegate GetReadAllHandler ()
		{
			if (cb_readAll == null)
				cb_readAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadAll);
			return cb_readAll;
		}

		/// <summary>
		/// Returns a JNI handle because a Java Map must go back to the caller as an object
		/// reference.
		/// </summary>
		static IntPtr n_ReadAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed dictionary into a local reference that the JNI
			// return hands back to the Java caller.
			return global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (__this.ReadAll ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for readAll, filled on the first ReadAll call.
		/// </summary>
		IntPtr id_readAll;
		/// <summary>
		/// Returns the Java map wrapped as a managed dictionary.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, object> ReadAll ()
		{
			if (id_readAll == IntPtr.Zero)
				id_readAll = JNIEnv.GetMethodID (class_ref, "readAll", "()Ljava/util/Map;");
			// TransferLocalRef gives the local reference returned by CallObjectMethod to the
			// JavaDictionary wrapper, which is why there is no DeleteLocalRef here.
			return global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readAll), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static cache for the readBoolean callback delegate.
		/// </summary>
		static Delegate cb_readBoolean_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that dispatches Java's readBoolean to
		/// n_ReadBoolean_Ljava_lang_String_Z.
		/// </summary>
		static Delegate GetReadBoolean_Ljava_lang_String_ZHandler ()
		{
			if (cb_readBoolean_Ljava_lang_String_Z == null)
				cb_readBoolean_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_ReadBoolean_Ljava_lang_String_Z);
			return cb_readBoolean_Ljava_lang_String_Z;
		}

		/// <summary>
		/// The fallback value arrives as a plain bool, so only the key needs converting from a Java
		/// reference.
		/// </summary>
		static bool n_ReadBoolean_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool @default)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return __this.ReadBoolean (key, @default);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for readBoolean, resolved against class_ref on first use.
		/// </summary>
		IntPtr id_readBoolean_Ljava_lang_String_Z;
		public unsafe bool ReadBoolean (string key, bool @default)
		{
			if (id_readBoolean_Ljava_lang_String_Z == IntPtr.Zero)
				id_readBoolean_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "readBoolean", "(Ljava/lang/String;Z)Z");
			IntPtr native_key = JNIEnv.NewString (key);
			// Two JValue slots, in the order the descriptor lists the parameters: key first, then
			// the default.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (@default);
			// The result is a primitive, so only the key reference needs cleaning up afterwards.
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_readBoolean_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Static cache for the readFloat callback delegate.
		/// </summary>
		static Delegate cb_readFloat_Ljava_lang_String_F;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's readFloat to
		/// n_ReadFloat_Ljava_lang_String_F.
		/// </summary>
		static Delegate GetReadFloat_Ljava_lang_String_FHandler ()
		{
			if (cb_readFloat_Ljava_lang_String_F == null)
				cb_readFloat_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_F) n_ReadFloat_Ljava_lang_String_F);
			return cb_readFloat_Ljava_lang_String_F;
		}

		/// <summary>
		/// Converts only the key; the float fallback crosses JNI by value.
		/// </summary>
		static float n_ReadFloat_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_key, float @default)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return __this.ReadFloat (key, @default);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for readFloat.
		/// </summary>
		IntPtr id_readFloat_Ljava_lang_String_F;
		/// <summary>
		/// Same shape as ReadBoolean, with F in the descriptor marking a float argument and a float
		/// result.
		/// </summary>
		public unsafe float ReadFloat (string key, float @default)
		{
			if (id_readFloat_Ljava_lang_String_F == IntPtr.Zero)
				id_readFloat_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "readFloat", "(Ljava/lang/String;F)F");
			IntPtr native_key = JNIEnv.NewString (key);
			// Slot 0 holds the key reference and slot 1 the float default; swapping them would not
			// match the descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (@default);
			// CallFloatMethod matches the F return type; calling a differently typed Call method
			// would read the result wrongly.
			float __ret = JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_readFloat_Ljava_lang_String_F, __args);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Static cache for the readInt callback delegate.
		/// </summary>
		static Delegate cb_readInt_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's readInt to n_ReadInt_Ljava_lang_String_I.
		/// </summary>
		static Delegate GetReadInt_Ljava_lang_String_IHandler ()
		{
			if (cb_readInt_Ljava_lang_String_I == null)
				cb_readInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_ReadInt_Ljava_lang_String_I);
			return cb_readInt_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the key from a Java reference and forwards the int fallback unchanged.
		/// </summary>
		static int n_ReadInt_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_key, int @default)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return __this.ReadInt (key, @default);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for readInt.
		/// </summary>
		IntPtr id_readInt_Ljava_lang_String_I;
		/// <summary>
		/// For example, ReadInt("count", 5) creates a Java string "count", puts it in slot 0 and 5
		/// in slot 1, calls readInt, deletes the string and returns the Java int.
		/// </summary>
		public unsafe int ReadInt (string key, int @default)
		{
			if (id_readInt_Ljava_lang_String_I == IntPtr.Zero)
				id_readInt_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "readInt", "(Ljava/lang/String;I)I");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (@default);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_readInt_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Static cache for the readLong callback delegate.
		/// </summary>
		static Delegate cb_readLong_Ljava_lang_String_J;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's readLong to n_ReadLong_Ljava_lang_String_J.
		/// </summary>
		static Delegate GetReadLong_Ljava_lang_String_JHandler ()
		{
			if (cb_readLong_Ljava_lang_String_J == null)
				cb_readLong_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_J) n_ReadLong_Ljava_lang_String_J);
			return cb_readLong_Ljava_lang_String_J;
		}

		/// <summary>
		/// The J letter in the name and descriptor marks a Java long, which maps to a C# long.
		/// </summary>
		static long n_ReadLong_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_key, long @default)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return __this.ReadLong (key, @default);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for readLong.
		/// </summary>
		IntPtr id_readLong_Ljava_lang_String_J;
		/// <summary>
		/// Follows the ReadInt pattern with a 64-bit default and result.
		/// </summary>
		public unsafe long ReadLong (string key, long @default)
		{
			if (id_readLong_Ljava_lang_String_J == IntPtr.Zero)
				id_readLong_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "readLong", "(Ljava/lang/String;J)J");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (@default);
			long __ret = JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_readLong_Ljava_lang_String_J, __args);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		/// <summary>
		/// Static cache for the readString callback delegate.
		/// </summary>
		static Delegate cb_readString_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's readString to
		/// n_ReadString_Ljava_lang_String_Ljava_lang_String_.
		/// </summary>
		static Delegate GetReadString_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_readString_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_readString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ReadString_Ljava_lang_String_Ljava_lang_String_);
			return cb_readString_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both the key and the fallback arrive as Java string references owned by the caller.
		/// </summary>
		static IntPtr n_ReadString_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native__default)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string @default = JNIEnv.GetString (native__default, JniHandleOwnership.DoNotTransfer);
			// NewString creates a local reference that becomes the method's JNI return value,
			// handing it back to the Java caller.
			return JNIEnv.NewString (__this.ReadString (key, @default));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for readString.
		/// </summary>
		IntPtr id_readString_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Both strings are passed as Java references, so two local references are created and both
		/// are deleted after the call.
		/// </summary>
		public unsafe string ReadString (string key, string @default)
		{
			if (id_readString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_readString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native__default = JNIEnv.NewString (@default);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native__default);
			// GetString with TransferLocalRef copies the returned Java string into a managed one
			// and releases the returned reference in the same step.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readString_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The argument references are freed only after the result has been converted, keeping
			// them alive for the whole call.
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native__default);
			return __ret;
		}

		/// <summary>
		/// Static cache for the readStringSet callback delegate.
		/// </summary>
		static Delegate cb_readStringSet_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's readStringSet to
		/// n_ReadStringSet_Ljava_lang_String_Ljava_util_Set_.
		/// </summary>
		static Delegate GetReadStringSet_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_readStringSet_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_readStringSet_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ReadStringSet_Ljava_lang_String_Ljava_util_Set_);
			return cb_readStringSet_Ljava_lang_String_Ljava_util_Set_;
		}

		/// <summary>
		/// Receives the key and a Java Set as references; the set is wrapped, not copied into a new
		/// collection here.
		/// </summary>
		static IntPtr n_ReadStringSet_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native__default)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Java Set as a managed collection without taking ownership of its
			// reference.
			global::System.Collections.Generic.ICollection<string> @default = global::Android.Runtime.JavaSet<string>.FromJniHandle (native__default, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted back into a local Java Set reference returned to the
			// caller.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.ReadStringSet (key, @default));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for readStringSet.
		/// </summary>
		IntPtr id_readStringSet_Ljava_lang_String_Ljava_util_Set_;
		/// <summary>
		/// Converts the managed default collection to a Java Set, calls readStringSet and wraps the
		/// returned Set.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<string> ReadStringSet (string key, global::System.Collections.Generic.ICollection<string> @default)
		{
			if (id_readStringSet_Ljava_lang_String_Ljava_util_Set_ == IntPtr.Zero)
				id_readStringSet_Ljava_lang_String_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "readStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;");
			IntPtr native_key = JNIEnv.NewString (key);
			// ToLocalJniHandle yields a local reference this method owns, deleted once the call is
			// done.
			IntPtr native__default = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (@default);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native__default);
			// TransferLocalRef hands the returned Set reference to the JavaSet wrapper, so it is
			// not deleted here.
			global::System.Collections.Generic.ICollection<string> __ret = global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readStringSet_Ljava_lang_String_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native__default);
			return __ret;
		}

		/// <summary>
		/// Static cache for the remove callback delegate.
		/// </summary>
		static Delegate cb_remove_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's remove to n_Remove_Ljava_lang_String_.
		/// </summary>
		static Delegate GetRemove_Ljava_lang_String_Handler ()
		{
			if (cb_remove_Ljava_lang_String_ == null)
				cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Remove_Ljava_lang_String_);
			return cb_remove_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the key and forwards it to the managed Remove.
		/// </summary>
		static void n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.Remove (key);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for remove.
		/// </summary>
		IntPtr id_remove_Ljava_lang_String_;
		/// <summary>
		/// Sends one key to the Java object's remove; the call returns nothing.
		/// </summary>
		public unsafe void Remove (string key)
		{
			if (id_remove_Ljava_lang_String_ == IntPtr.Zero)
				id_remove_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "remove", "(Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_key);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_remove_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the removeImmediate callback delegate.
		/// </summary>
		static Delegate cb_removeImmediate_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's removeImmediate to its n_ method.
		/// </summary>
		static Delegate GetRemoveImmediate_Ljava_lang_String_Handler ()
		{
			if (cb_removeImmediate_Ljava_lang_String_ == null)
				cb_removeImmediate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveImmediate_Ljava_lang_String_);
			return cb_removeImmediate_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversion as n_Remove_Ljava_lang_String_ but forwards to RemoveImmediate.
		/// </summary>
		static void n_RemoveImmediate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.RemoveImmediate (key);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for removeImmediate, kept apart from id_remove_Ljava_lang_String_ because the
		/// Java method names differ.
		/// </summary>
		IntPtr id_removeImmediate_Ljava_lang_String_;
		/// <summary>
		/// Mirrors Remove but calls the Java method removeImmediate; what sets the two apart is
		/// decided on the Java side.
		/// </summary>
		public unsafe void RemoveImmediate (string key)
		{
			if (id_removeImmediate_Ljava_lang_String_ == IntPtr.Zero)
				id_removeImmediate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeImmediate", "(Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_key);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeImmediate_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the size callback delegate.
		/// </summary>
		static Delegate cb_size;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's size to n_Size.
		/// </summary>
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Size);
			return cb_size;
		}

		/// <summary>
		/// Takes no arguments beyond the environment and this pointers and returns an int.
		/// </summary>
		static int n_Size (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for size.
		/// </summary>
		IntPtr id_size;
		/// <summary>
		/// Descriptor "()I" below: no arguments and an int result, so no argument array or
		/// reference cleanup is needed.
		/// </summary>
		public unsafe int Size ()
		{
			if (id_size == IntPtr.Zero)
				id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_size);
		}

		/// <summary>
		/// Static cache for the writeBoolean callback delegate.
		/// </summary>
		static Delegate cb_writeBoolean_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate that routes Java's writeBoolean to its n_ method.
		/// </summary>
		static Delegate GetWriteBoolean_Ljava_lang_String_ZHandler ()
		{
			if (cb_writeBoolean_Ljava_lang_String_Z == null)
				cb_writeBoolean_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_WriteBoolean_Ljava_lang_String_Z);
			return cb_writeBoolean_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Converts only the key; the boolean value crosses JNI by value.
		/// </summary>
		static void n_WriteBoolean_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteBoolean (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeBoolean.
		/// </summary>
		IntPtr id_writeBoolean_Ljava_lang_String_Z;
		/// <summary>
		/// Stores value under key through the Java object's writeBoolean.
		/// </summary>
		public unsafe void WriteBoolean (string key, bool value)
		{
			if (id_writeBoolean_Ljava_lang_String_Z == IntPtr.Zero)
				id_writeBoolean_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "writeBoolean", "(Ljava/lang/String;Z)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeBoolean_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeBooleanImmediate callback delegate.
		/// </summary>
		static Delegate cb_writeBooleanImmediate_Ljava_lang_String_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeBooleanImmediate.
		/// </summary>
		static Delegate GetWriteBooleanImmediate_Ljava_lang_String_ZHandler ()
		{
			if (cb_writeBooleanImmediate_Ljava_lang_String_Z == null)
				cb_writeBooleanImmediate_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_WriteBooleanImmediate_Ljava_lang_String_Z);
			return cb_writeBooleanImmediate_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Forwards to WriteBooleanImmediate rather than WriteBoolean; the arguments are converted
		/// in the same way.
		/// </summary>
		static void n_WriteBooleanImmediate_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteBooleanImmediate (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeBooleanImmediate, separate from the non-Immediate ID.
		/// </summary>
		IntPtr id_writeBooleanImmediate_Ljava_lang_String_Z;
		/// <summary>
		/// Same argument handling as WriteBoolean; only the Java method name differs.
		/// </summary>
		public unsafe void WriteBooleanImmediate (string key, bool value)
		{
			if (id_writeBooleanImmediate_Ljava_lang_String_Z == IntPtr.Zero)
				id_writeBooleanImmediate_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "writeBooleanImmediate", "(Ljava/lang/String;Z)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeBooleanImmediate_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeFloat callback delegate.
		/// </summary>
		static Delegate cb_writeFloat_Ljava_lang_String_F;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeFloat.
		/// </summary>
		static Delegate GetWriteFloat_Ljava_lang_String_FHandler ()
		{
			if (cb_writeFloat_Ljava_lang_String_F == null)
				cb_writeFloat_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_WriteFloat_Ljava_lang_String_F);
			return cb_writeFloat_Ljava_lang_String_F;
		}

		/// <summary>
		/// Converts the key and passes the float through unchanged.
		/// </summary>
		static void n_WriteFloat_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_key, float value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteFloat (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeFloat.
		/// </summary>
		IntPtr id_writeFloat_Ljava_lang_String_F;
		/// <summary>
		/// Descriptor "(Ljava/lang/String;F)V": key then float, no result.
		/// </summary>
		public unsafe void WriteFloat (string key, float value)
		{
			if (id_writeFloat_Ljava_lang_String_F == IntPtr.Zero)
				id_writeFloat_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "writeFloat", "(Ljava/lang/String;F)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeFloat_Ljava_lang_String_F, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeFloatImmediate callback delegate.
		/// </summary>
		static Delegate cb_writeFloatImmediate_Ljava_lang_String_F;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeFloatImmediate.
		/// </summary>
		static Delegate GetWriteFloatImmediate_Ljava_lang_String_FHandler ()
		{
			if (cb_writeFloatImmediate_Ljava_lang_String_F == null)
				cb_writeFloatImmediate_Ljava_lang_String_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_WriteFloatImmediate_Ljava_lang_String_F);
			return cb_writeFloatImmediate_Ljava_lang_String_F;
		}

		/// <summary>
		/// Forwards the converted key and float to WriteFloatImmediate.
		/// </summary>
		static void n_WriteFloatImmediate_Ljava_lang_String_F (IntPtr jnienv, IntPtr native__this, IntPtr native_key, float value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteFloatImmediate (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeFloatImmediate.
		/// </summary>
		IntPtr id_writeFloatImmediate_Ljava_lang_String_F;
		/// <summary>
		/// Same as WriteFloat but calls the Java method writeFloatImmediate.
		/// </summary>
		public unsafe void WriteFloatImmediate (string key, float value)
		{
			if (id_writeFloatImmediate_Ljava_lang_String_F == IntPtr.Zero)
				id_writeFloatImmediate_Ljava_lang_String_F = JNIEnv.GetMethodID (class_ref, "writeFloatImmediate", "(Ljava/lang/String;F)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeFloatImmediate_Ljava_lang_String_F, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeInt callback delegate.
		/// </summary>
		static Delegate cb_writeInt_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeInt.
		/// </summary>
		static Delegate GetWriteInt_Ljava_lang_String_IHandler ()
		{
			if (cb_writeInt_Ljava_lang_String_I == null)
				cb_writeInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteInt_Ljava_lang_String_I);
			return cb_writeInt_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the key and forwards the int value as is.
		/// </summary>
		static void n_WriteInt_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_key, int value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteInt (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeInt.
		/// </summary>
		IntPtr id_writeInt_Ljava_lang_String_I;
		/// <summary>
		/// For example, WriteInt("count", 7) passes a temporary Java string "count" and 7 to
		/// writeInt, then deletes the string.
		/// </summary>
		public unsafe void WriteInt (string key, int value)
		{
			if (id_writeInt_Ljava_lang_String_I == IntPtr.Zero)
				id_writeInt_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "writeInt", "(Ljava/lang/String;I)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeInt_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeIntImmediate callback delegate.
		/// </summary>
		static Delegate cb_writeIntImmediate_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeIntImmediate.
		/// </summary>
		static Delegate GetWriteIntImmediate_Ljava_lang_String_IHandler ()
		{
			if (cb_writeIntImmediate_Ljava_lang_String_I == null)
				cb_writeIntImmediate_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteIntImmediate_Ljava_lang_String_I);
			return cb_writeIntImmediate_Ljava_lang_String_I;
		}

		/// <summary>
		/// Forwards the converted key and int to WriteIntImmediate.
		/// </summary>
		static void n_WriteIntImmediate_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_key, int value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteIntImmediate (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeIntImmediate.
		/// </summary>
		IntPtr id_writeIntImmediate_Ljava_lang_String_I;
		/// <summary>
		/// Same as WriteInt but targets the Java method writeIntImmediate.
		/// </summary>
		public unsafe void WriteIntImmediate (string key, int value)
		{
			if (id_writeIntImmediate_Ljava_lang_String_I == IntPtr.Zero)
				id_writeIntImmediate_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "writeIntImmediate", "(Ljava/lang/String;I)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeIntImmediate_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeLong callback delegate.
		/// </summary>
		static Delegate cb_writeLong_Ljava_lang_String_J;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeLong.
		/// </summary>
		static Delegate GetWriteLong_Ljava_lang_String_JHandler ()
		{
			if (cb_writeLong_Ljava_lang_String_J == null)
				cb_writeLong_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_WriteLong_Ljava_lang_String_J);
			return cb_writeLong_Ljava_lang_String_J;
		}

		/// <summary>
		/// Converts the key and passes the long through.
		/// </summary>
		static void n_WriteLong_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_key, long value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteLong (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeLong.
		/// </summary>
		IntPtr id_writeLong_Ljava_lang_String_J;
		/// <summary>
		/// Descriptor "(Ljava/lang/String;J)V": key then long, no result.
		/// </summary>
		public unsafe void WriteLong (string key, long value)
		{
			if (id_writeLong_Ljava_lang_String_J == IntPtr.Zero)
				id_writeLong_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "writeLong", "(Ljava/lang/String;J)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeLong_Ljava_lang_String_J, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeLongImmediate callback delegate.
		/// </summary>
		static Delegate cb_writeLongImmediate_Ljava_lang_String_J;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeLongImmediate.
		/// </summary>
		static Delegate GetWriteLongImmediate_Ljava_lang_String_JHandler ()
		{
			if (cb_writeLongImmediate_Ljava_lang_String_J == null)
				cb_writeLongImmediate_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_WriteLongImmediate_Ljava_lang_String_J);
			return cb_writeLongImmediate_Ljava_lang_String_J;
		}

		/// <summary>
		/// Forwards the converted key and long to WriteLongImmediate.
		/// </summary>
		static void n_WriteLongImmediate_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_key, long value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.WriteLongImmediate (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeLongImmediate.
		/// </summary>
		IntPtr id_writeLongImmediate_Ljava_lang_String_J;
		/// <summary>
		/// Same as WriteLong but targets the Java method writeLongImmediate.
		/// </summary>
		public unsafe void WriteLongImmediate (string key, long value)
		{
			if (id_writeLongImmediate_Ljava_lang_String_J == IntPtr.Zero)
				id_writeLongImmediate_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "writeLongImmediate", "(Ljava/lang/String;J)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeLongImmediate_Ljava_lang_String_J, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// Static cache for the writeMap callback delegate.
		/// </summary>
		static Delegate cb_writeMap_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeMap.
		/// </summary>
		static Delegate GetWriteMap_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_writeMap_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_writeMap_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteMap_Ljava_lang_String_Ljava_util_Map_);
			return cb_writeMap_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the caller's Java Map as a managed dictionary without taking ownership of the
		/// reference.
		/// </summary>
		static void n_WriteMap_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, object> value = global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer);
			__this.WriteMap (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeMap.
		/// </summary>
		IntPtr id_writeMap_Ljava_lang_String_Ljava_util_Map_;
		/// <summary>
		/// Converts the managed dictionary to a Java Map reference owned by this method and deletes
		/// it after the call, as with the key.
		/// </summary>
		public unsafe void WriteMap (string key, global::System.Collections.Generic.IDictionary<string, object> value)
		{
			if (id_writeMap_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_writeMap_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "writeMap", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			// ToLocalJniHandle yields a local reference that must be deleted here, unlike a result
			// passed with TransferLocalRef.
			IntPtr native_value = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeMap_Ljava_lang_String_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Static cache for the writeMapImmediate callback delegate.
		/// </summary>
		static Delegate cb_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeMapImmediate.
		/// </summary>
		static Delegate GetWriteMapImmediate_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteMapImmediate_Ljava_lang_String_Ljava_util_Map_);
			return cb_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Same conversions as n_WriteMap_Ljava_lang_String_Ljava_util_Map_, forwarding to
		/// WriteMapImmediate.
		/// </summary>
		static void n_WriteMapImmediate_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, object> value = global::Android.Runtime.JavaDictionary<string, object>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer);
			__this.WriteMapImmediate (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeMapImmediate.
		/// </summary>
		IntPtr id_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_;
		/// <summary>
		/// Same as WriteMap but targets the Java method writeMapImmediate.
		/// </summary>
		public unsafe void WriteMapImmediate (string key, global::System.Collections.Generic.IDictionary<string, object> value)
		{
			if (id_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "writeMapImmediate", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = global::Android.Runtime.JavaDictionary<string, object>.ToLocalJniHandle (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeMapImmediate_Ljava_lang_String_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Static cache for the writeString callback delegate.
		/// </summary>
		static Delegate cb_writeString_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeString.
		/// </summary>
		static Delegate GetWriteString_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_writeString_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_writeString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteString_Ljava_lang_String_Ljava_lang_String_);
			return cb_writeString_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both the key and the value are Java string references owned by the caller and are only
		/// read.
		/// </summary>
		static void n_WriteString_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.WriteString (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeString.
		/// </summary>
		IntPtr id_writeString_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Two local string references are created and both must be deleted after the call.
		/// </summary>
		public unsafe void WriteString (string key, string value)
		{
			if (id_writeString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_writeString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeString", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeString_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Static cache for the writeStringImmediate callback delegate.
		/// </summary>
		static Delegate cb_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeStringImmediate.
		/// </summary>
		static Delegate GetWriteStringImmediate_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteStringImmediate_Ljava_lang_String_Ljava_lang_String_);
			return cb_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards the converted key and value to WriteStringImmediate.
		/// </summary>
		static void n_WriteStringImmediate_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.WriteStringImmediate (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeStringImmediate.
		/// </summary>
		IntPtr id_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Same as WriteString but targets the Java method writeStringImmediate.
		/// </summary>
		public unsafe void WriteStringImmediate (string key, string value)
		{
			if (id_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "writeStringImmediate", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeStringImmediate_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Static cache for the writeStringSet callback delegate.
		/// </summary>
		static Delegate cb_writeStringSet_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeStringSet.
		/// </summary>
		static Delegate GetWriteStringSet_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_writeStringSet_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_writeStringSet_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteStringSet_Ljava_lang_String_Ljava_util_Set_);
			return cb_writeStringSet_Ljava_lang_String_Ljava_util_Set_;
		}

		/// <summary>
		/// Wraps the caller's Java Set as a managed collection of strings without taking ownership.
		/// </summary>
		static void n_WriteStringSet_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> value = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer);
			__this.WriteStringSet (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeStringSet.
		/// </summary>
		IntPtr id_writeStringSet_Ljava_lang_String_Ljava_util_Set_;
		/// <summary>
		/// Converts the collection to a local Java Set reference, calls writeStringSet, then
		/// deletes both the key and set references.
		/// </summary>
		public unsafe void WriteStringSet (string key, global::System.Collections.Generic.ICollection<string> value)
		{
			if (id_writeStringSet_Ljava_lang_String_Ljava_util_Set_ == IntPtr.Zero)
				id_writeStringSet_Ljava_lang_String_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "writeStringSet", "(Ljava/lang/String;Ljava/util/Set;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeStringSet_Ljava_lang_String_Ljava_util_Set_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Static cache for the writeStringSetImmediate callback delegate.
		/// </summary>
		static Delegate cb_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		/// <summary>
		/// Builds once the delegate for Java's writeStringSetImmediate.
		/// </summary>
		static Delegate GetWriteStringSetImmediate_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_WriteStringSetImmediate_Ljava_lang_String_Ljava_util_Set_);
			return cb_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_;
		}

		/// <summary>
		/// Forwards the converted key and set to WriteStringSetImmediate.
		/// </summary>
		static void n_WriteStringSetImmediate_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference __this = global::Java.Lang.Object.GetObject<global::Com.Evvador.Android.Sdk.Store.Preference.ICTPreference> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<string> value = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer);
			__this.WriteStringSetImmediate (key, value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for writeStringSetImmediate.
		/// </summary>
		IntPtr id_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_;
		/// <summary>
		/// Same as WriteStringSet but targets the Java method writeStringSetImmediate.
		/// </summary>
		public unsafe void WriteStringSetImmediate (string key, global::System.Collections.Generic.ICollection<string> value)
		{
			if (id_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_ == IntPtr.Zero)
				id_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "writeStringSetImmediate", "(Ljava/lang/String;Ljava/util/Set;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeStringSetImmediate_Ljava_lang_String_Ljava_util_Set_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}
	}
}
