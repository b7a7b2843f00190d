// Stand-in for the Android host's Mono.Android surface (android.content.Intent, ComponentName, ActivityFlags):
// an intent keeps its action, data, component (the .NET class when made from a type), flags and extras;
// the device reads them when it starts the activity (DeviceHost.ActivityType).
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		NoHistory = 1073741824,
		SingleTop = 536870912,
		NewTask = 268435456,
		ClearTop = 67108864,
		ClearTask = 32768,
		ReorderToFront = 131072,
		NoAnimation = 65536,
	}

	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls)
		{
			PackageName = pkg;
			ClassName = cls;
		}

		public ComponentName (Context pkg, Type cls)
			: this (pkg?.PackageName, cls.FullName)
		{
			Type = cls;
		}

		internal ComponentName (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string PackageName { get; }

		public string ClassName { get; }

		internal Type Type { get; }

		public override string ToString () => "ComponentInfo{" + PackageName + "/" + ClassName + "}";
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		Bundle extras;

		public Intent () { }

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
			: this (action)
		{
			Data = uri;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext, type);
		}

		public Intent (Intent o)
		{
			// A null source gives an empty intent here, where Android's copy constructor throws.
			if (o == null)
				return;
			Action = o.Action;
			Data = o.Data;
			Type = o.Type;
			Component = o.Component;
			Flags = o.Flags;
			if (o.extras != null)
				extras = new Bundle (o.extras);
		}

		protected Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string Type { get; set; }

		public ComponentName Component { get; set; }

		public ActivityFlags Flags { get; set; }

		public Intent SetAction (string action)
		{
			Action = action;
			return this;
		}

		public Intent SetData (Android.Net.Uri data)
		{
			// The type is left as it was, unlike Android, whose setData clears any type set
			// before.
			Data = data;
			return this;
		}

		public Intent SetFlags (ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetClassName (string packageName, string className)
		{
			Component = new ComponentName (packageName, className);
			return this;
		}

		public Intent SetClass (Context packageContext, Type cls)
		{
			Component = new ComponentName (packageContext, cls);
			return this;
		}

		// The activity that handles the intent: its component when it names an app activity, the chooser for a chooser
		// of such intents; nothing else is installed on the device.
		public ComponentName ResolveActivity (PM.PackageManager pm)
		{
			if (Component != null)
				return Android.App.DeviceHost.ActivityType (this) != null ? Component : null;
			// For a chooser this answers the activity of the wrapped target intent, where Android
			// resolves the chooser activity itself.
			if (Action == ActionChooser)
				return (GetParcelableExtra (ExtraIntent) as Intent)?.ResolveActivity (pm);
			return null;
		}

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent (ActionChooser);
			chooser.PutExtra (ExtraIntent, target);
			if (title != null)
				chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}

		// ---- extras ----

		public Bundle Extras => extras == null ? null : new Bundle (extras);

		public bool HasExtra (string name) => extras?.ContainsKey (name) ?? false;

		Intent Put (string name, object value)
		{
			(extras ??= new Bundle ()).Put (name, value);
			return this;
		}

		public Intent PutExtra (string name, string value) => Put (name, value);
		public Intent PutExtra (string name, int value) => Put (name, value);
		public Intent PutExtra (string name, long value) => Put (name, value);
		public Intent PutExtra (string name, double value) => Put (name, value);
		public Intent PutExtra (string name, bool value) => Put (name, value);
		public Intent PutExtra (string name, Bundle value) => Put (name, value);
		public Intent PutExtra (string name, IParcelable value) => Put (name, value);
		public Intent PutExtra (string name, IParcelable [] value) => Put (name, value);
		public Intent PutExtras (Bundle src)
		{
			(extras ??= new Bundle ()).PutAll (src);
			return this;
		}

		object Get (string name) => extras?.Get (name);

		public string GetStringExtra (string name) => Get (name) as string;
		public int GetIntExtra (string name, int defaultValue) => Get (name) is int v ? v : defaultValue;
		public long GetLongExtra (string name, long defaultValue) => Get (name) is long v ? v : defaultValue;
		public double GetDoubleExtra (string name, double defaultValue) => Get (name) is double v ? v : defaultValue;
		public bool GetBooleanExtra (string name, bool defaultValue) => Get (name) is bool v ? v : defaultValue;
		public Bundle GetBundleExtra (string name) => Get (name) as Bundle;
		public Java.Lang.Object GetParcelableExtra (string name) => Get (name) as Java.Lang.Object;

		int IParcelable.DescribeContents () => 0;

		/// <summary>
		/// Writes nothing to the parcel, unlike Android, which writes the intent's fields.
		/// </summary>
		void IParcelable.WriteToParcel (Parcel dest, ParcelableWriteFlags flags)
		{
		}

		public override string ToString () => "Intent { act=" + Action + " dat=" + Data + " cmp=" + Component?.ClassName + " }";
	}
}
