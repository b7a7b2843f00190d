#pragma warning disable 1591

namespace MelriFen.Android {
	
	
	public partial class Resource {

		public partial class Color {

			/// <summary>
			/// The colours PricingPackagesCustomView reads by number (Resources.GetString(2131099657…59)); their
			/// names stand here with those numbers and their values in Resources/values/colors.xml.
			/// </summary>
			public const int custom_package_price_calculated = 2131099657;
			public const int custom_package_price_empty = 2131099658;
			public const int custom_package_input_focused = 2131099659;

			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Color() {
			}
		}
	}
}
#pragma warning restore 1591
