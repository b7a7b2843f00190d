/*
 * Wraps an existing Java class, without generating a Java-side class, and exposes two calls that
 * both return a Java list. Each call is looked up by its name and JNI signature through the shared
 * _members table, run nonvirtually on this instance, and the returned local reference is wrapped
 * as a JavaList. Instances come only from Java references through the internal constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Valdalor.Sdk.Enums
{
	[Register ("com/valdalor/sdk/enums/DocumentInfo", DoNotGenerateAcw = true)]
	public sealed class DocumentInfo : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valdalor/sdk/enums/DocumentInfo", typeof (DocumentInfo));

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal DocumentInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe IList<Java.Lang.Object> Parts {
			[Register ("getParts", "()Ljava/util/List;", "")]
			get {
				const string id = "getParts.()Ljava/util/List;";
				// The local reference from the call is handed to FromJniHandle with
				// TransferLocalRef, so the wrapper owns it; items are typed Java.Lang.Object and
				// must be cast with JavaCast by the caller.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
				return JavaList<Java.Lang.Object>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("component2", "()Ljava/util/List;", "")]
		public unsafe IList<Java.Lang.Object> Component2 ()
		{
			// Same return signature as getParts, but it invokes a separate Java method; whether
			// both give the same list is decided in Java.
			const string id = "component2.()Ljava/util/List;";
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
			return JavaList<Java.Lang.Object>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
