// Stand-in for the Android host's Mono.Android surface (Java.Interop): a Java class known by its JNI name; no class is loaded.
using System;

namespace Java.Interop
{
	public sealed class JniType : IDisposable
	{
		public JniType (string classname)
		{
			Name = classname;
		}

		public string Name { get; }

		public JniObjectReference PeerReference => default;

		public bool IsInstanceOfType (JniObjectReference value) => false;

		public void RegisterNativeMethods (params object[] methods) { }

		public void Dispose () { }

		public override string ToString () => Name;
	}
}
