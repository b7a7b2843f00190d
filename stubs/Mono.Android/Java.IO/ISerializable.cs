// Stand-in for the Android host's Mono.Android surface (java.io.Serializable): a marker interface.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/Serializable", "", "Java.IO.ISerializableInvoker")]
	public partial interface ISerializable : IJavaObject
	{
	}
}
