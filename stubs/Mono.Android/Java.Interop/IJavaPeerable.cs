// Stand-in for the Android host's Mono.Android surface (Java.Interop): what a managed peer of a Java object offers.
using System;

namespace Java.Interop
{
	[Flags]
	public enum JniManagedPeerStates
	{
		None = 0,
		Activatable = 1,
		Replaceable = 2,
	}

	public interface IJavaPeerable : IDisposable
	{
		int JniIdentityHashCode { get; }
		JniManagedPeerStates JniManagedPeerState { get; }
		JniPeerMembers JniPeerMembers { get; }
		JniObjectReference PeerReference { get; }

		void Disposed ();
		void DisposeUnlessReferenced ();
		void Finalized ();
		void SetJniIdentityHashCode (int value);
		void SetJniManagedPeerState (JniManagedPeerStates value);
		void SetPeerReference (JniObjectReference reference);
		void UnregisterFromRuntime ();
	}
}
