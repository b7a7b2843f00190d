// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): target names for fluent bindings.
using Android.Views;

namespace MvvmCross.Platforms.Android.Binding
{
    /// <summary>
    /// For(v => v.BindClick()) names the view's "Click" target binding.
    /// </summary>
    public static class MvxAndroidPropertyBinding
    {
        public static string BindClick(this View view) => MvxAndroidPropertyBindingNames.Click;
    }

    public static class MvxAndroidPropertyBindingNames
    {
        public const string Click = "Click";
        public const string Text = "Text";
        public const string Visibility = "Visibility";
        public const string Visible = "Visible";
        public const string Hidden = "Hidden";
        public const string Checked = "Checked";
        public const string Progress = "Progress";
    }
}
