// Stand-in for the Android host's Mono.Android surface (Android.Runtime.JavaList, JavaDictionary, JavaCollection,
// JavaSet): the marshallers between Java collections and .NET ones. Without a Java side, a null handle reads back
// as null, a peer's handle as the peer itself, and a .NET collection gives the handle of the peer it is (if any).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	static class JavaCollectionMarshal
	{
		public static T FromJniHandle<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class
		{
			// A peer that does not implement T gives null. Mono.Android's JavaList and its kin
			// implement the .NET collection interfaces themselves and wrap any Java collection
			// handle.
			return Java.Lang.Object.GetObject<Java.Lang.Object> (handle, transfer) as T;
		}

		public static IntPtr ToLocalJniHandle (object items)
		{
			// A .NET collection that is not a peer gives a zero handle, so its items never reach
			// Java. Mono.Android copies them into a new Java collection and returns a new local
			// reference.
			return items is IJavaObject peer ? peer.Handle : IntPtr.Zero;
		}
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList : Java.Lang.Object
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<IList> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList items) => JavaCollectionMarshal.ToLocalJniHandle (items);
	}

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList<T> : JavaList
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<IList<T>> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaCollectionMarshal.ToLocalJniHandle (items);
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public partial class JavaDictionary : Java.Lang.Object
	{
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<IDictionary> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IDictionary dictionary) => JavaCollectionMarshal.ToLocalJniHandle (dictionary);
	}

	[Register ("java/util/HashMap", DoNotGenerateAcw = true)]
	public partial class JavaDictionary<K, V> : JavaDictionary
	{
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static new IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<IDictionary<K, V>> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => JavaCollectionMarshal.ToLocalJniHandle (dictionary);
	}

	[Register ("java/util/Collection", DoNotGenerateAcw = true)]
	public partial class JavaCollection : Java.Lang.Object
	{
		public JavaCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<ICollection> (handle, transfer);

		public static IntPtr ToLocalJniHandle (ICollection items) => JavaCollectionMarshal.ToLocalJniHandle (items);
	}

	[Register ("java/util/Collection", DoNotGenerateAcw = true)]
	public partial class JavaCollection<T> : JavaCollection
	{
		public JavaCollection (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static new ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<ICollection<T>> (handle, transfer);

		public static IntPtr ToLocalJniHandle (ICollection<T> items) => JavaCollectionMarshal.ToLocalJniHandle (items);
	}

	[Register ("java/util/HashSet", DoNotGenerateAcw = true)]
	public partial class JavaSet : Java.Lang.Object
	{
		public JavaSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<ICollection> (handle, transfer);

		public static IntPtr ToLocalJniHandle (ICollection items) => JavaCollectionMarshal.ToLocalJniHandle (items);
	}

	[Register ("java/util/HashSet", DoNotGenerateAcw = true)]
	public partial class JavaSet<T> : JavaSet
	{
		public JavaSet (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static new ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<ICollection<T>> (handle, transfer);

		public static IntPtr ToLocalJniHandle (ICollection<T> items) => JavaCollectionMarshal.ToLocalJniHandle (items);
	}
}

namespace Android.Runtime
{
	[Register ("java/lang/Object[]", DoNotGenerateAcw = true)]
	public sealed partial class JavaArray<T> : Java.Lang.Object
	{
		public JavaArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			JavaCollectionMarshal.FromJniHandle<IList<T>> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList<T> value) => JavaCollectionMarshal.ToLocalJniHandle (value);
	}
}
