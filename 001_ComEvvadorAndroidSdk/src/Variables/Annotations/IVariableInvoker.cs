/*
 * Wraps a Java object that implements the annotation interface. Managed code can then call
 * group(), name(), annotationType(), equals(), hashCode() and toString() on it through JNI, and
 * Java can call back into managed implementations of the same members. Construction first checks
 * the handle against the interface class, then keeps a global reference to the instance's runtime
 * class. Each managed-to-Java method looks up its method ID against that class on first use and
 * caches it in a field. Each Java-to-managed path runs through a static delegate built on first
 * request, which finds the managed peer and forwards the call. VariableAttribute is the managed
 * attribute form of the same annotation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evvador.Android.Sdk.Variables.Annotations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evvador.android.sdk.variables.annotations']/interface[@name='Variable']"
	[global::Android.Runtime.Register ("com/evvador/android/sdk/variables/annotations/Variable", DoNotGenerateAcw=true)]
	internal class IVariableInvoker : global::Java.Lang.Object, IVariable {
		/// <summary>
		/// Class reference of the interface type itself, held by the shared _members; Validate
		/// tests handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the class of the wrapped instance rather than the interface class, because
		/// class_ref comes from GetObjectClass in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wrapper owns this global reference: the constructor creates it, Dispose releases
		/// it, and it is zero once released.
		/// </summary>
		IntPtr class_ref;

		public static new IVariable? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IVariable> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a handle whose object does not
		/// implement the interface throws InvalidCastException and no wrapper is produced.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.evvador.android.sdk.variables.annotations.Variable'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose call skip DeleteGlobalRef.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVariableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it is promoted to a global reference and the local one is freed straight
			// away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_group;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and reuses it afterwards; this is the handler
		/// name that the Register attribute on IVariable points to.
		/// </summary>
		static Delegate GetGroupHandler ()
		{
			if (cb_group is null)
				cb_group = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Group);
			return cb_group;
		}

		static IntPtr n_Group (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the Java caller, so the wrapper must
			// not free it.
			IVariable __this = global::Java.Lang.Object.GetObject<IVariable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString gives Java a new local reference to a Java copy of the managed string.
			return JNIEnv.NewString (__this.Group ());
		}
#pragma warning restore 0169

		IntPtr id_group;
		public unsafe string Group ()
		{
			// The method ID is looked up against class_ref on the first call and cached per
			// instance; until then it is zero.
			if (id_group == IntPtr.Zero)
				id_group = JNIEnv.GetMethodID (class_ref, "group", "()Ljava/lang/String;");
			// TransferLocalRef lets GetString free the returned local reference after converting
			// it to a managed string.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_group), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_name;
#pragma warning disable 0169
		static Delegate GetNameHandler ()
		{
			if (cb_name is null)
				cb_name = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Name);
			return cb_name;
		}

		static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
		{
			IVariable __this = global::Java.Lang.Object.GetObject<IVariable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name ());
		}
#pragma warning restore 0169

		IntPtr id_name;
		public unsafe string Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_annotationType;
#pragma warning disable 0169
		static Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType is null)
				cb_annotationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AnnotationType);
			return cb_annotationType;
		}

		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			IVariable __this = global::Java.Lang.Object.GetObject<IVariable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands the Java caller a new local reference to the Class object.
			return JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
		}
#pragma warning restore 0169

		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// The returned local reference is passed with TransferLocalRef, so the resulting
			// wrapper takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ is null)
				cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			IVariable __this = global::Java.Lang.Object.GetObject<IVariable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
			// The cast to IAnnotation binds the call to the interface's Equals(Java.Lang.Object)
			// instead of System.Object.Equals.
			return ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
		}
#pragma warning restore 0169

		IntPtr id_equals_Ljava_lang_Object_;
		public unsafe bool Equals (global::Java.Lang.Object? obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			// One JNI argument slot on the stack; a null obj reaches Java as a null reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (obj);
			return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
		}

		static Delegate? cb_hashCode;
#pragma warning disable 0169
		static Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode is null)
				cb_hashCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			IVariable __this = global::Java.Lang.Object.GetObject<IVariable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
		}
#pragma warning restore 0169

		IntPtr id_hashCode;
		public unsafe int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			// Same pattern as the other calls: the method ID is resolved once, then the int result
			// comes straight back from Java.
			return JNIEnv.CallIntMethod (Handle, id_hashCode);
		}

		static Delegate? cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString is null)
				cb_toString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			IVariable __this = global::Java.Lang.Object.GetObject<IVariable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
		}
#pragma warning restore 0169

		IntPtr id_toString;
		public unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Shared by every instance; it names the Java interface and records IVariableInvoker as
		/// the managed peer type that ThresholdType and java_class_ref read.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evvador/android/sdk/variables/annotations/Variable", typeof (IVariableInvoker));
	}

	/// <summary>
	/// The Annotation attribute ties this managed attribute to the Java annotation's type name, and
	/// each property's Register name matches one Java annotation member.
	/// </summary>
	[global::Android.Runtime.Annotation ("com.evvador.android.sdk.variables.annotations.Variable")]
	public class VariableAttribute : global::System.Attribute {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.annotations']/interface[@name='Variable']/method[@name='group' and count(parameter)=0]"
		[global::Android.Runtime.Register ("group")]
		public string? Group {
			get;
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evvador.android.sdk.variables.annotations']/interface[@name='Variable']/method[@name='name' and count(parameter)=0]"
		[global::Android.Runtime.Register ("name")]
		public string? Name {
			get;
			set;
		}
	}
}
