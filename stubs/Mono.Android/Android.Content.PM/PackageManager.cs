// Stand-in for the Android host's Mono.Android surface (android.content.pm.PackageManager, PackageInfo and the
// manifest enums ConfigChanges, ScreenOrientation, LaunchMode): the one installed package is the app; its launch
// intent names the activity marked MainLauncher.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Runtime;

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Mcc = 1,
		Mnc = 2,
		Locale = 4,
		Touchscreen = 8,
		Keyboard = 16,
		KeyboardHidden = 32,
		Navigation = 64,
		Orientation = 128,
		ScreenLayout = 256,
		UiMode = 512,
		ScreenSize = 1024,
		SmallestScreenSize = 2048,
		Density = 4096,
		LayoutDirection = 8192,
		FontScale = 1073741824,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
		User = 2,
		Behind = 3,
		Sensor = 4,
		Nosensor = 5,
		Locked = 14,
	}

	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
		SingleInstance = 3,
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public partial class PackageInfo : Java.Lang.Object
	{
		public PackageInfo ()
		{
		}

		protected PackageInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string PackageName { get; set; }

		public string VersionName { get; set; }
	}

	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public partial class PackageManager : Java.Lang.Object
	{
		internal PackageManager ()
		{
		}

		protected PackageManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// The app's version is its assembly's informational (or plain) version.
		public virtual PackageInfo GetPackageInfo (string packageName, int flags)
		{
			// flags is ignored here, so no extra data such as activities or signatures is ever
			// filled in.
			if (packageName != (DeviceHost.PackageName ?? "app"))
				throw new NameNotFoundException (packageName);
			var assembly = DeviceHost.Application?.GetType ().Assembly ?? Assembly.GetEntryAssembly ();
			var version = assembly?.GetCustomAttribute<AssemblyInformationalVersionAttribute> ()?.InformationalVersion
				?? assembly?.GetName ().Version?.ToString ();
			return new PackageInfo { PackageName = packageName, VersionName = version };
		}

		public virtual Intent GetLaunchIntentForPackage (string packageName)
		{
			if (packageName != (DeviceHost.PackageName ?? "app"))
				return null;
			var launcher = DeviceHost.LauncherActivity ();
			if (launcher == null)
				return null;
			// Android's launch intent also carries the launcher category and the new-task flag;
			// this one has neither.
			var intent = new Intent (Intent.ActionMain);
			intent.Component = new ComponentName (DeviceHost.Application, launcher);
			return intent;
		}

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public partial class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException (string name) : base (name) { }
			protected NameNotFoundException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}
}
