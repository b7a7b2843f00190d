// Stand-in for the Android host's Mono.Android surface (android.content.Context and ContextWrapper).
// A context answers resources through the device's hooks (DeviceHost), hands out the host's services by
// name, and starts activities through the device; a wrapper asks its base context for services when it has one.
using System;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		public const string ActivityService = "activity";
		public const string AlarmService = "alarm";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string LocationService = "location";
		public const string NotificationService = "notification";
		public const string VibratorService = "vibrator";
		public const string WindowService = "window";

		Resources resources;
		readonly System.Collections.Generic.Dictionary<string, Java.Lang.Object> services = new System.Collections.Generic.Dictionary<string, Java.Lang.Object> ();

		public Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Resources Resources => resources ??= new Resources (this);

		public virtual Context ApplicationContext => DeviceHost.Application ?? this;

		public virtual string PackageName => DeviceHost.PackageName ?? "app";

		public virtual Looper MainLooper => Looper.MainLooper;

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);

		public Java.Lang.ICharSequence GetTextFormatted (int resId) => Resources.GetTextFormatted (resId);

		public string GetText (int resId) => Resources.GetText (resId);

		public Graphics.Color GetColor (int id) => new Graphics.Color (Resources.GetColor (id, null));

		public Graphics.Drawables.Drawable GetDrawable (int id) => Resources.GetDrawable (id, null);

		public ColorStateList GetColorStateList (int id) => Resources.GetColorStateList (id, null);

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			if (name == null)
				return null;
			var offered = DeviceHost.GetSystemService?.Invoke (this, name);
			if (offered != null)
				return offered;
			lock (services) {
				if (services.TryGetValue (name, out var service))
					return service;
				service = CreateSystemService (name);
				if (service != null)
					services [name] = service;
				return service;
			}
		}

		// The host's own service objects, made once per context on first use.
		Java.Lang.Object CreateSystemService (string name)
		{
			// Only the layout inflater, input method, notification, connectivity and location
			// names give an object here; every other name, such as the alarm, clipboard, vibrator,
			// window or activity service, gives null unless DeviceHost offers one, unlike Android,
			// which returns its manager for each.
			switch (name) {
			case LayoutInflaterService:
				return new LayoutInflater (this);
			case InputMethodService:
				return new Views.InputMethods.InputMethodManager ();
			case NotificationService:
				return new NotificationManager ();
			case ConnectivityService:
				return new Net.ConnectivityManager ();
			case LocationService:
				return new Locations.LocationManager ();
			default:
				return null;
			}
		}

		public virtual PM.PackageManager PackageManager => packageManager ??= new PM.PackageManager ();

		public virtual ContentResolver ContentResolver => contentResolver ??= new DeviceContentResolver ();

		PM.PackageManager packageManager;
		ContentResolver contentResolver;

		/// <summary>
		/// Neither overload looks at the theme: the four-argument form drops defStyleAttr and
		/// defStyleRes, which in Android supply default values from the theme and a style.
		/// </summary>
		public TypedArray ObtainStyledAttributes (Util.IAttributeSet set, int [] attrs) => ObtainStyledAttributes (set, attrs, 0, 0);

		// The values the attribute set gives for the attributes asked for (found by their resource names).
		public TypedArray ObtainStyledAttributes (Util.IAttributeSet set, int [] attrs, int defStyleAttr, int defStyleRes) =>
			new TypedArray (Resources, set, attrs);

		public virtual void StartActivity (Intent intent)
		{
			DeviceHost.StartActivity?.Invoke (this, intent, null);
		}

		public void StartActivity (Type type)
		{
			StartActivity (new Intent (this, type));
		}
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public partial class ContextWrapper : Context
	{
		Context baseContext;

		public ContextWrapper (Context @base)
		{
			baseContext = @base;
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual Context BaseContext => baseContext;

		protected virtual void AttachBaseContext (Context @base)
		{
			if (baseContext != null)
				throw new Java.Lang.IllegalStateException ("Base context already set");
			baseContext = @base;
		}

		internal void Attach (Context @base) => AttachBaseContext (@base);

		// The base context's services, as Android's wrapper hands them on.
		public override Java.Lang.Object GetSystemService (string name) =>
			baseContext != null ? baseContext.GetSystemService (name) : base.GetSystemService (name);
	}
}
