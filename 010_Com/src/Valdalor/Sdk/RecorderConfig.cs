/*
 * Wraps a Java class built from an int, a long and a float, and exposes three getters, three
 * componentN methods and a copy method over it. The public constructor creates the Java object in
 * two steps through _members. Every read is a nonvirtual JNI call on this instance, so values are
 * never stored on the C# side. Copy returns a new wrapper built from a Java reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Valdalor.Sdk
{
	[Register ("com/valdalor/sdk/RecorderConfig", DoNotGenerateAcw = true)]
	public sealed class RecorderConfig : Java.Lang.Object
	{
		/// <summary>
		/// Lookup table for this class; keys such as "getFps.()I" combine the Java method name with
		/// its JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valdalor/sdk/RecorderConfig", typeof (RecorderConfig));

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

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says who owns the
		/// reference.
		/// </summary>
		internal RecorderConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base call creates the wrapper with no Java object yet. The (IJF)V signature means
		/// int, long, float in that order, so new RecorderConfig(30, 2000000, 0.5f) sends int 30,
		/// long 2000000 and float 0.5.
		/// </summary>
		[Register (".ctor", "(IJF)V", "")]
		public unsafe RecorderConfig (int p0, long p1, float p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			var JniArgs = stackalloc JniArgumentValue [3];
			JniArgs [0] = new JniArgumentValue (p0);
			JniArgs [1] = new JniArgumentValue (p1);
			JniArgs [2] = new JniArgumentValue (p2);
			// A non-zero Handle means a Java object is already attached to this wrapper, so no
			// second one is created.
			if ((Handle != IntPtr.Zero))
				return;

			// StartCreateInstance allocates the Java object, and SetHandle takes ownership of its
			// local reference. FinishCreateInstance must follow, because it runs the Java
			// constructor with the same arguments.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(IJF)V", GetType (), JniArgs).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IJF)V", this, JniArgs);
		}

		public unsafe long Bitrate {
			[Register ("getBitrate", "()J", "")]
			get {
				const string id = "getBitrate.()J";
				// Nonvirtual call returning a Java long (J), which maps directly to a C# long with
				// no conversion or reference to release.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (id, this, null);
			}
		}

		public unsafe int Fps {
			[Register ("getFps", "()I", "")]
			get {
				const string id = "getFps.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
			}
		}

		public unsafe float ResolutionRatio {
			[Register ("getResolutionRatio", "()F", "")]
			get {
				const string id = "getResolutionRatio.()F";
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod (id, this, null);
			}
		}

		/// <summary>
		/// The return types follow the signatures: component1 gives an int, component2 a long and
		/// component3 a float. Which stored value each returns is decided by the Java class.
		/// </summary>
		[Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			const string id = "component1.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (id, this, null);
		}

		[Register ("component2", "()J", "")]
		public unsafe long Component2 ()
		{
			const string id = "component2.()J";
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (id, this, null);
		}

		[Register ("component3", "()F", "")]
		public unsafe float Component3 ()
		{
			const string id = "component3.()F";
			return _members.InstanceMethods.InvokeNonvirtualSingleMethod (id, this, null);
		}

		[Register ("copy", "(IJF)Lcom/valdalor/sdk/RecorderConfig;", "")]
		public unsafe RecorderConfig Copy (int p0, long p1, float p2)
		{
			const string id = "copy.(IJF)Lcom/valdalor/sdk/RecorderConfig;";
			// Arguments are packed in the same int, long, float order as the constructor.
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (p0);
			args [1] = new JniArgumentValue (p1);
			args [2] = new JniArgumentValue (p2);
			// The Java method returns a new reference, which GetObject wraps as a separate
			// RecorderConfig; this instance is not changed.
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, args);
			return Java.Lang.Object.GetObject<RecorderConfig> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
