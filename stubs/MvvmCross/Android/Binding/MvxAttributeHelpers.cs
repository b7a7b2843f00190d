// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): reading Mvx attributes of a layout element.
using System.Globalization;
using Android.App;
using Android.Util;
using MvvmCross.Platforms.Android.Binding.Binders;

namespace MvvmCross.Platforms.Android.Binding
{
    /// <summary>
    /// A list's item template from its MvxItemTemplate attribute ("@layout/item_name", or a
    /// number), in any namespace.
    /// </summary>
    public static class MvxAttributeHelpers
    {
        public const string ItemTemplateAttributeName = "MvxItemTemplate";

        public static int ReadListItemTemplateId(IAttributeSet attrs) =>
            ReadResourceId(MvxBindingLayoutInflaterFactory.ReadAttribute(attrs, ItemTemplateAttributeName));

        /// <summary>
        /// 0 for no value or an unknown name.
        /// </summary>
        public static int ReadResourceId(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return 0;
            value = value.Trim();
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id))
                return id;
            if (value.StartsWith("@"))
            {
                var slash = value.IndexOf('/');
                if (slash > 0)
                {
                    var type = value.Substring(1, slash - 1).TrimStart('+');
                    var colon = type.IndexOf(':');
                    if (colon >= 0)
                        type = type.Substring(colon + 1);
                    return DeviceHost.ResourceId(value.Substring(slash + 1), type);
                }
            }
            return 0;
        }
    }
}
