// Stand-in for the Android host's Mono.Android surface (Android.Resource: the framework's android.R ids that
// the app and the host's own views name).
namespace Android
{
	public sealed partial class Resource
	{
		public sealed partial class Attribute
		{
			public const int StateSelected = 16842913;
			public const int Text = 16843087;
			public const int Hint = 16843088;
		}

		public sealed partial class Id
		{
			public const int Content = 16908290;
			public const int Message = 16908299;
			public const int Title = 16908310;
			public const int Button1 = 16908313;
			public const int Button2 = 16908314;
			public const int Button3 = 16908315;
		}
	}
}
