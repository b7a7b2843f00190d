// Stand-in for the Android host's Mono.Android surface (android.widget.DatePicker and TimePicker): keep the date
// (months from 0, as Android counts) or time shown, and the date limits set on it; the device turns a date picker's
// wheels with PerformPick.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/DatePicker", DoNotGenerateAcw = true)]
	public partial class DatePicker : FrameLayout
	{
		public DatePicker (Context context) : base (context) { }
		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected DatePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Year { get; private set; } = 1970;
		public int Month { get; private set; }
		public int DayOfMonth { get; private set; } = 1;

		// Milliseconds since the epoch, as java.util.Calendar gives them.
		public long MinDate { get; set; } = long.MinValue;
		public long MaxDate { get; set; } = long.MaxValue;

		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			Year = year;
			Month = month;
			DayOfMonth = dayOfMonth;
		}

		// The wheels turned to the date, as a finger turns them: a day before MinDate's or after MaxDate's (in the
		// device's time zone) is not offered, and the date shown stays.
		public bool PerformPick (int year, int month, int dayOfMonth)
		{
			var day = new DateTime (year, month + 1, dayOfMonth);
			if ((MinDate != long.MinValue && day < DayOf (MinDate)) || (MaxDate != long.MaxValue && day > DayOf (MaxDate)))
				return false;
			UpdateDate (year, month, dayOfMonth);
			return true;
		}

		static DateTime DayOf (long millis) => DateTimeOffset.FromUnixTimeMilliseconds (millis).LocalDateTime.Date;
	}

	[Register ("android/widget/TimePicker", DoNotGenerateAcw = true)]
	public partial class TimePicker : FrameLayout
	{
		public TimePicker (Context context) : base (context) { }
		public TimePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected TimePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Hour { get; set; }
		public int Minute { get; set; }
	}
}
