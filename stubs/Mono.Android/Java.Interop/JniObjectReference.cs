// Stand-in for the Android host's Mono.Android surface (Java.Interop): a JNI reference is a plain handle value here.
using System;

namespace Java.Interop
{
	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	[Flags]
	public enum JniObjectReferenceOptions
	{
		None = 0,
		Copy = 1,
		DisposeSourceReference = 2,
		CopyAndDispose = Copy | DisposeSourceReference,
		CopyAndDoNotRegister = Copy | 4,
	}

	public struct JniObjectReference : IEquatable<JniObjectReference>
	{
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }

		public bool IsValid => Handle != IntPtr.Zero;

		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = handle == IntPtr.Zero ? JniObjectReferenceType.Invalid : type;
		}

		/// <summary>
		/// Both methods return this same handle and Type. Java.Interop asks JNI for a new reference
		/// of the requested kind.
		/// </summary>
		public JniObjectReference NewGlobalRef () => this;
		public JniObjectReference NewLocalRef () => this;

		/// <summary>
		/// This only clears the variable. Java.Interop also deletes the JNI reference it held.
		/// </summary>
		public static void Dispose (ref JniObjectReference reference) => reference = default;
		public static void Dispose (ref JniObjectReference reference, JniObjectReferenceOptions options)
		{
			if ((options & JniObjectReferenceOptions.DisposeSourceReference) != 0)
				reference = default;
		}

		public bool Equals (JniObjectReference other) => Handle == other.Handle && Type == other.Type;
		public override bool Equals (object obj) => obj is JniObjectReference o && Equals (o);
		public override int GetHashCode () => Handle.GetHashCode ();
		public override string ToString () => $"JniObjectReference(Handle=0x{Handle.ToString ("x")}, Type={Type})";

		public static bool operator == (JniObjectReference lhs, JniObjectReference rhs) => lhs.Equals (rhs);
		public static bool operator != (JniObjectReference lhs, JniObjectReference rhs) => !lhs.Equals (rhs);
	}
}
