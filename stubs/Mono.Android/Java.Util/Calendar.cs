// Stand-in for the Android host's Mono.Android surface (java.util.Calendar): a point in time in the device's
// time zone; months count from 0 as in Java.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Calendar", DoNotGenerateAcw = true)]
	public partial class Calendar : Java.Lang.Object
	{
		DateTimeOffset time;

		Calendar (DateTimeOffset time)
		{
			this.time = time;
		}

		protected Calendar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Calendar Instance => new Calendar (DateTimeOffset.Now);

		public long TimeInMillis {
			get => time.ToUnixTimeMilliseconds ();
			set => time = DateTimeOffset.FromUnixTimeMilliseconds (value).ToLocalTime ();
		}

		// The fields not given (milliseconds) keep their value.
		public void Set (int year, int month, int date, int hourOfDay, int minute, int second)
		{
			var local = new DateTime (year, 1, 1, hourOfDay, minute, second, time.Millisecond, DateTimeKind.Unspecified)
				.AddMonths (month).AddDays (date - 1);
			time = new DateTimeOffset (local, TimeZoneInfo.Local.GetUtcOffset (local));
		}
	}
}
