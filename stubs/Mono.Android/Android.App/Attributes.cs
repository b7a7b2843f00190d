// Stand-in for the Android host's Mono.Android surface (the manifest attributes ActivityAttribute,
// ApplicationAttribute, IntentFilterAttribute): kept on the classes so the device finds the launcher activity
// (MainLauncher) and what each activity asks for.
using System;
using Android.Content.PM;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ActivityAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		/// <summary>
		/// In this stub, DeviceHost.LauncherActivity reads this flag by reflection at run time to
		/// pick the first activity, whereas Xamarin.Android reads these attributes at build time to
		/// write AndroidManifest.xml.
		/// </summary>
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public bool Exported { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
		public ConfigChanges ConfigurationChanges { get; set; }
		public string Process { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed partial class ApplicationAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
	public sealed partial class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string [] actions)
		{
			Actions = actions;
		}

		public string [] Actions { get; }
		public string [] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
		public string DataPathPrefix { get; set; }
		public bool AutoVerify { get; set; }
	}
}
