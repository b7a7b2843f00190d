// Stand-in for the Android host's Mono.Android surface (Java.Lang.Object): the base of every bound Java type.
// A plain managed class: it is created without JNI, so managed subclasses (views, listeners, adapters) work;
// a peer handed a handle is kept in a table so that GetObject finds it again; a null handle gives null.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;
		JniManagedPeerStates peerState;
		int identityHashCode;

		public Object ()
		{
			identityHashCode = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
			: this ()
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		[EditorBrowsable (EditorBrowsableState.Never)]
		public virtual JniPeerMembers JniPeerMembers => _members;

		public JniObjectReference PeerReference => new JniObjectReference (handle, JniObjectReferenceType.Global);

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected virtual Type ThresholdType => typeof (Object);

		public int JniIdentityHashCode => identityHashCode;

		public JniManagedPeerStates JniManagedPeerState => peerState;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle == value)
				return;
			PeerTable.Remove (handle, this);
			handle = value;
			PeerTable.Add (handle, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			// A handle with no peer registered for it gives null in this stub, unlike
			// Mono.Android, which creates a managed wrapper of the wanted type for it.
			return PeerTable.Find (handle) as T;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static Object GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<Object> (handle, transfer);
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

		/// <summary>
		/// Reference equality in this stub, unlike Mono.Android, which calls the Java object's
		/// equals.
		/// </summary>
		public virtual bool Equals (Object obj) => ReferenceEquals (this, obj);

		public override bool Equals (object obj) => obj is Object o ? Equals (o) : false;

		/// <summary>
		/// The hash and the text below come from the managed identity hash in this stub;
		/// Mono.Android calls Java's hashCode and toString.
		/// </summary>
		public override int GetHashCode () => identityHashCode;

		public override string ToString () => GetType ().FullName + "@" + identityHashCode.ToString ("x");

		// A .NET string stands where a Java object is wanted as a java.lang.String holding it.
		public static implicit operator Object (string value) => value == null ? null : new String (value);

		void IJavaPeerable.Disposed () => Dispose (true);
		void IJavaPeerable.DisposeUnlessReferenced () => Dispose ();
		void IJavaPeerable.Finalized () => Dispose (false);
		void IJavaPeerable.SetJniIdentityHashCode (int value) => identityHashCode = value;
		void IJavaPeerable.SetJniManagedPeerState (JniManagedPeerStates value) => peerState = value;
		void IJavaPeerable.SetPeerReference (JniObjectReference reference) => SetHandle (reference.Handle, JniHandleOwnership.DoNotTransfer);
		void IJavaPeerable.UnregisterFromRuntime () => PeerTable.Remove (handle, this);
	}

	// The handle-to-peer table of the host's runtime, holding its peers weakly.
	static class PeerTable
	{
		static readonly Dictionary<IntPtr, WeakReference> peers = new Dictionary<IntPtr, WeakReference> ();

		public static void Add (IntPtr handle, object peer)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (peers)
				peers [handle] = new WeakReference (peer);
		}

		public static void Remove (IntPtr handle, object peer)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (peers) {
				if (peers.TryGetValue (handle, out var r) && (r.Target == null || ReferenceEquals (r.Target, peer)))
					peers.Remove (handle);
			}
		}

		public static object Find (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (peers)
				return peers.TryGetValue (handle, out var r) ? r.Target : null;
		}
	}
}
