// Stand-in for the Glide binding (com.bumptech.glide.load.DataSource): where a loaded image came from.
using System;
using Android.Runtime;

namespace Bumptech.Glide.Load
{
	[Register ("com/bumptech/glide/load/DataSource", DoNotGenerateAcw = true)]
	public sealed partial class DataSource : Java.Lang.Enum
	{
		readonly string name;
		readonly int ordinal;

		DataSource (string name, int ordinal)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			this.name = name;
			this.ordinal = ordinal;
		}

		public static DataSource Local { get; } = new DataSource ("LOCAL", 0);
		public static DataSource Remote { get; } = new DataSource ("REMOTE", 1);
		/// <summary>
		/// DataDiskCache and ResourceDiskCache, ordinals 2 and 3 in Glide, are absent here.
		/// </summary>
		public static DataSource MemoryCache { get; } = new DataSource ("MEMORY_CACHE", 4);

		public override string Name () => name;

		public override int Ordinal () => ordinal;

		public override string ToString () => name;
	}
}
