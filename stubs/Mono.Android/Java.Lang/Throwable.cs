// Stand-in for the Android host's Mono.Android surface (Java.Lang.Throwable and its common subclasses):
// a Java exception is a managed System.Exception that keeps its message and cause.
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public partial class Throwable : global::System.Exception, IJavaObject, IJavaPeerable, Java.IO.ISerializable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		IntPtr handle;
		JniManagedPeerStates peerState;
		int identityHashCode;
		Throwable cause;

		public Throwable ()
		{
			identityHashCode = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this);
		}

		/// <summary>
		/// The message here is the .NET default for the type. Mono.Android reads the message and
		/// cause from the Java throwable behind the handle.
		/// </summary>
		public Throwable (IntPtr handle, JniHandleOwnership transfer)
			: this ()
		{
			SetHandle (handle, transfer);
		}

		public Throwable (string message)
			: base (message)
		{
			identityHashCode = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this);
		}

		public Throwable (string message, Throwable cause)
			: base (message, cause)
		{
			identityHashCode = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this);
			this.cause = cause;
		}

		public Throwable (Throwable cause)
			: base (cause?.ToString (), cause)
		{
			identityHashCode = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this);
			this.cause = cause;
		}

		public IntPtr Handle => handle;

		[EditorBrowsable (EditorBrowsableState.Never)]
		public virtual JniPeerMembers JniPeerMembers => _members;

		public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);

		/// <summary>
		/// This is always IntPtr.Zero here. Mono.Android returns the JNI class reference of the
		/// bound Java type.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected virtual Type ThresholdType => typeof (Throwable);

		public int JniIdentityHashCode => identityHashCode;

		public JniManagedPeerStates JniManagedPeerState => peerState;

		public virtual Throwable Cause => cause;

		public virtual string LocalizedMessage => Message;

		/// <summary>
		/// A non-Java exception becomes a plain Throwable carrying only its message, so its type,
		/// stack trace and inner exception are lost. Mono.Android wraps it in a proxy throwable
		/// that keeps the original exception.
		/// </summary>
		public static Throwable FromException (global::System.Exception e)
		{
			if (e == null)
				throw new ArgumentNullException (nameof (e));
			return e as Throwable ?? new Throwable (e.Message);
		}

		public static global::System.Exception ToException (Throwable e) => e;

		/// <summary>
		/// transfer is ignored, and the handle is stored exactly as given. Mono.Android makes a
		/// global reference and releases a transferred local one.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle == value)
				return;
			PeerTable.Remove (handle, this);
			handle = value;
			PeerTable.Add (handle, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			SetHandle (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}

		void IJavaPeerable.Disposed () => Dispose (true);
		void IJavaPeerable.DisposeUnlessReferenced () => Dispose ();
		void IJavaPeerable.Finalized () => Dispose (false);
		void IJavaPeerable.SetJniIdentityHashCode (int value) => identityHashCode = value;
		void IJavaPeerable.SetJniManagedPeerState (JniManagedPeerStates value) => peerState = value;
		void IJavaPeerable.SetPeerReference (JniObjectReference reference) => SetHandle (reference.Handle, JniHandleOwnership.DoNotTransfer);
		void IJavaPeerable.UnregisterFromRuntime () => PeerTable.Remove (handle, this);
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public partial class Exception : Throwable
	{
		public Exception () { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public Exception (string message) : base (message) { }
		public Exception (string message, Throwable cause) : base (message, cause) { }
		public Exception (Throwable cause) : base (cause) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public partial class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (string message, Throwable cause) : base (message, cause) { }
		public RuntimeException (Throwable cause) : base (cause) { }
	}

	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw = true)]
	public partial class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException () { }
		public IllegalArgumentException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public IllegalArgumentException (string message) : base (message) { }
		public IllegalArgumentException (string message, Throwable cause) : base (message, cause) { }
		public IllegalArgumentException (Throwable cause) : base (cause) { }
	}

	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
	public partial class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }
		public IllegalStateException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public IllegalStateException (string message) : base (message) { }
		public IllegalStateException (string message, Throwable cause) : base (message, cause) { }
		public IllegalStateException (Throwable cause) : base (cause) { }
	}

	[Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
	public partial class NullPointerException : RuntimeException
	{
		public NullPointerException () { }
		public NullPointerException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public NullPointerException (string message) : base (message) { }
	}

	[Register ("java/lang/IndexOutOfBoundsException", DoNotGenerateAcw = true)]
	public partial class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException () { }
		public IndexOutOfBoundsException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public IndexOutOfBoundsException (string message) : base (message) { }
	}
}
