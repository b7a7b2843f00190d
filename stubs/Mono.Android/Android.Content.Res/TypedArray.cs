// Stand-in for the Android host's Mono.Android surface (android.content.res.TypedArray and Configuration): the
// values an attribute set gives for the attributes asked for, each found by its resource name (any case, any
// namespace) among the set's attributes.
using System;
using System.Globalization;
using Android.App;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register ("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public partial class TypedArray : Java.Lang.Object
	{
		readonly Resources resources;
		readonly string [] values;

		internal TypedArray (Resources resources, IAttributeSet set, int [] attrs)
		{
			this.resources = resources;
			values = new string [attrs?.Length ?? 0];
			if (set == null)
				return;
			for (int i = 0; i < values.Length; i++) {
				var name = DeviceHost.ResourceName (attrs [i]);
				if (name == null)
					continue;
				for (int a = 0; a < set.AttributeCount; a++) {
					var attrName = set.GetAttributeName (a);
					int colon = attrName.IndexOf (':');
					if (colon >= 0)
						attrName = attrName.Substring (colon + 1);
					// Android matches attributes by resource id and namespace, not by name.
					if (string.Equals (attrName, name, StringComparison.OrdinalIgnoreCase)) {
						values [i] = set.GetAttributeValue (a);
						break;
					}
				}
			}
		}

		protected TypedArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Length () => values.Length;

		public bool HasValue (int index) => Value (index) != null;

		string Value (int index) => index >= 0 && index < values.Length ? values [index] : null;

		// A reference to a string resource (@string/name) reads as that string.
		public string GetString (int index)
		{
			var value = Value (index);
			if (value != null && value.StartsWith ("@string/", StringComparison.Ordinal)) {
				int id = DeviceHost.ResourceId (value.Substring (8), "string");
				if (id != 0)
					return resources.GetString (id);
			}
			return value;
		}

		public bool GetBoolean (int index, bool defValue) => bool.TryParse (Value (index), out var b) ? b : defValue;

		public int GetInt (int index, int defValue) =>
			int.TryParse (Value (index), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : defValue;

		/// <summary>
		/// Does nothing here, so the array stays usable; Android returns it to a pool and later
		/// calls throw.
		/// </summary>
		public void Recycle ()
		{
		}
	}

	[Register ("android/content/res/Configuration", DoNotGenerateAcw = true)]
	public sealed partial class Configuration : Java.Lang.Object
	{
		public Configuration ()
		{
		}

		internal Configuration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public float FontScale { get; set; } = 1f;
	}
}
