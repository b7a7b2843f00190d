// Stand-in for the Android host's Mono.Android surface (Android.Runtime.IJavaObject and its JavaCast extension).
using System;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public static partial class Extensions
	{
		// Without a Java side a cast is the managed one: the peer itself when it is a TResult, else null.
		public static TResult JavaCast<TResult> (this IJavaObject instance)
			where TResult : class, IJavaObject
		{
			return instance as TResult;
		}
	}
}
