/*
 * Wraps the Java class GraphRequest$ParcelableResourceWithMimeType so managed code can create it,
 * read its resource and MIME type, and write it to a Parcel through JNI. The wrapped object pairs
 * a Parcelable resource with a MIME type string. Every member goes through the one static _members
 * table, which finds Java methods and fields by name and JNI signature. Each constructor creates
 * the Java object, binds its handle to this managed peer between StartCreateInstance and
 * FinishCreateInstance, then releases any temporary references. Getters call the Java getters
 * non-virtually and wrap the returned local references. A nested Companion wrapper covers the
 * Kotlin companion class the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facebook {
	public sealed partial class GraphRequest : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']"
		[Register ("com/facebook/GraphRequest$ParcelableResourceWithMimeType", DoNotGenerateAcw=true)]
		[global::Java.Interop.JavaTypeParameters (new string [] {"RESOURCE extends android.os.Parcelable"})]
		public sealed partial class ParcelableResourceWithMimeType : global::Java.Lang.Object, global::Android.OS.IParcelable {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']/field[@name='CREATOR']"
			[Register ("CREATOR")]
			public static global::Android.OS.IParcelableCreator? Creator {
				// Reads the static CREATOR field again on every access and caches nothing. The id
				// string pairs the field name with its JNI type. GetObject receives the value's
				// local reference with TransferLocalRef, so the returned wrapper owns that
				// reference and frees it. The nullable return type allows for a null field.
				get {
					const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// JNI handle of the Java class, taken from the shared _members table. The new modifier
			// hides the base member of the same name, so code that reads class_ref on this type
			// gets this class's handle.
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			// Gives the base object this class's member table, so base helpers look up methods on
			// the nested Java class and not on java.lang.Object.
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			// ThresholdClass and ThresholdType report the Java class and the managed type this
			// binding covers. Both read the same _members table as class_ref, so the three always
			// agree.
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

			// Wraps a Java object that already exists, such as one returned by GetObject. transfer
			// states whether the wrapper takes over the given reference or leaves it with the
			// caller.
			internal ParcelableResourceWithMimeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']/constructor[@name='GraphRequest.ParcelableResourceWithMimeType' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Landroid/os/Parcel;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe ParcelableResourceWithMimeType (global::Android.OS.Parcel? source, global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The handle is already set when the runtime builds this managed peer for a Java
				// object that exists. Returning here keeps a second Java object from being
				// created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null Parcel goes to Java as IntPtr.Zero, which JNI reads as null.
					// Otherwise the wrapper's own handle is passed directly, with no new reference
					// made.
					__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
					__args [1] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// The signature string has to match the Register attribute above. If either
					// changes alone, the constructor lookup fails at run time.
					global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					// The handle is bound between the start and finish calls, so this peer is
					// registered before creation completes. TransferLocalRef makes this object the
					// owner of the new reference.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps both argument wrappers reachable until the JNI call has returned.
					// Without it, a finalizer could release a Java reference whose raw handle is
					// still sitting in __args.
					global::System.GC.KeepAlive (source);
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']/constructor[@name='GraphRequest.ParcelableResourceWithMimeType' and count(parameter)=2 and parameter[1][@type='RESOURCE'] and parameter[2][@type='java.lang.String']]"
			[Register (".ctor", "(Landroid/os/Parcelable;Ljava/lang/String;)V", "")]
			public unsafe ParcelableResourceWithMimeType (global::Java.Lang.Object resource, string? mimeType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				// The resource becomes a fresh local reference, and the MIME type becomes a new
				// Java string. Both are created before the try block, so the finally block can
				// always delete them.
				IntPtr native_resource = JNIEnv.ToLocalJniHandle (resource);
				IntPtr native_mimeType = JNIEnv.NewString (mimeType);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_resource);
					__args [1] = new JniArgumentValue (native_mimeType);
					global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcelable;Ljava/lang/String;)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcelable;Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the two local references made above. Only resource still needs
					// KeepAlive, because the string was turned into a Java object and the managed
					// string is not read again.
					JNIEnv.DeleteLocalRef (native_resource);
					JNIEnv.DeleteLocalRef (native_mimeType);
					global::System.GC.KeepAlive (resource);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']/method[@name='getMimeType' and count(parameter)=0]"
			public unsafe string MimeType {
				[Register ("getMimeType", "()Ljava/lang/String;", "")]
				get {
					// Calls getMimeType non-virtually on this object. GetString turns the result
					// into a managed string and, through TransferLocalRef, frees the local
					// reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMimeType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']/method[@name='getResource' and count(parameter)=0]"
			public unsafe global::Java.Lang.Object Resource {
				[Register ("getResource", "()Landroid/os/Parcelable;", "")]
				get {
					const string __id = "getResource.()Landroid/os/Parcelable;";
					// The non-virtual call runs getResource as declared on this Java class. The
					// result is wrapped as a plain Java.Lang.Object, so callers must cast it to
					// the Parcelable type they expect.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']/method[@name='describeContents' and count(parameter)=0]"
			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				const string __id = "describeContents.()I";
				// describeContents is invoked as an abstract method and dispatched virtually, so
				// the implementation on the object's actual Java class runs. The int goes back
				// unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (global::Android.OS.Parcel? @out, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
					__args [1] = new JniArgumentValue ((int) flags);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (@out);
				}
			}

			// One member table per Java class, shared by every instance. It is keyed by the JNI
			// class name and the managed type, and caches the field and method lookups made above.
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest$ParcelableResourceWithMimeType", typeof (GraphRequest.ParcelableResourceWithMimeType));
			// Metadata.xml XPath class reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType.Companion']"
			[Register ("com/facebook/GraphRequest$ParcelableResourceWithMimeType$Companion", DoNotGenerateAcw=true)]
			public sealed partial class Companion : global::Java.Lang.Object {
				/// <summary>
				/// Class handle for the companion class, read from the Companion's own _members
				/// table and not from the enclosing class's table.
				/// </summary>
				internal static new IntPtr class_ref {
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
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing companion object. transfer decides whether this wrapper takes
				/// over the given reference.
				/// </summary>
				internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.facebook']/class[@name='GraphRequest.ParcelableResourceWithMimeType.Companion']/constructor[@name='GraphRequest.ParcelableResourceWithMimeType.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
				[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Same early return as in the outer constructors: if a peer handle is already
					// bound, no new Java object is made.
					if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
						return;

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null marker is sent as a Java null. The constructor signature still
						// selects the one-argument Java constructor.
						__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
						global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
						SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
					} finally {
						global::System.GC.KeepAlive (_constructor_marker);
					}
				}

				/// <summary>
				/// Member table for the companion class. It is kept apart from the outer _members,
				/// so lookups here never resolve against the outer class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/facebook/GraphRequest$ParcelableResourceWithMimeType$Companion", typeof (GraphRequest.ParcelableResourceWithMimeType.Companion));
			}

		}
	}
}
