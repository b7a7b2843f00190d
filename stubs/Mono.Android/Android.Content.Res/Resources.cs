// Stand-in for the Android host's Mono.Android surface (android.content.res.Resources and Resources.Theme):
// resource values come from the device's hooks (DeviceHost.GetString / GetColor / GetDimension); with none
// set a string reads as the resource's name and a number as 0. Identifiers are looked up by name in the
// app's Resource class.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		readonly Context context;

		internal Resources (Context context)
		{
			this.context = context;
		}

		protected Resources (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Resources System { get; } = new Resources ((Context) null);

		public virtual string GetString (int id)
		{
			var text = DeviceHost.GetString?.Invoke (id) ?? DeviceHost.ResourceName (id);
			if (text == null)
				throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));
			return text;
		}

		// Android's formatting (%s, %d, %1$s …) over the arguments' text.
		public virtual string GetString (int id, params Java.Lang.Object [] formatArgs) => Java.Lang.JavaFormat.Format (GetString (id), formatArgs);

		public virtual string GetText (int id) => GetString (id);

		public virtual Java.Lang.ICharSequence GetTextFormatted (int id) => new Java.Lang.String (GetString (id));

		public virtual Color GetColor (int id) => GetColor (id, null);

		public virtual Color GetColor (int id, Theme theme) => new Color (DeviceHost.GetColor?.Invoke (id) ?? 0);

		public virtual ColorStateList GetColorStateList (int id, Theme theme) => ColorStateList.ValueOf (GetColor (id, theme));

		public virtual Drawable GetDrawable (int id) => GetDrawable (id, null);

		public virtual Drawable GetDrawable (int id, Theme theme) => new ResourceDrawable (id);

		public virtual DisplayMetrics DisplayMetrics => DeviceHost.DisplayMetrics;

		public virtual Configuration Configuration => configuration ??= new Configuration ();

		Configuration configuration;

		public virtual float GetDimension (int id) => DeviceHost.GetDimension?.Invoke (id) ?? 0f;

		public virtual int GetDimensionPixelSize (int id) => (int) Math.Round (GetDimension (id));

		public virtual int GetDimensionPixelOffset (int id) => (int) GetDimension (id);

		// The id of Resource.<Type>.<name> in the app ("drawable", "mipmap", "dimen", "string" …); 0 when there is none.
		public virtual int GetIdentifier (string name, string defType, string defPackage)
		{
			if (string.IsNullOrEmpty (name) || string.IsNullOrEmpty (defType))
				return 0;
			return DeviceHost.ResourceId (name, defType);
		}

		public virtual string GetResourceEntryName (int resid) =>
			DeviceHost.ResourceName (resid) ?? throw new NotFoundException ("Unable to find resource ID #0x" + resid.ToString ("x"));

		[Register ("android/content/res/Resources$Theme", DoNotGenerateAcw = true)]
		public partial class Theme : Java.Lang.Object
		{
			protected Theme (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}

		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public partial class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException () { }
			public NotFoundException (string name) : base (name) { }
			protected NotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}
}
