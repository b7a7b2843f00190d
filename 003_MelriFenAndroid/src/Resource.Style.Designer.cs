#pragma warning disable 1591

namespace MelriFen.Android {
	
	
	/// <summary>
	///  Wrapper class for XML resources.
	/// </summary>
    public partial class Resource {

		public partial class Style {

			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
