// Stand-in for MvvmCross's Android platform (package MvvmCross.Plugin.Color, Android part): a text view's TextColor.
using System;
using Android.Widget;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Plugin.Color.Platforms.Android;
using AndroidColor = Android.Graphics.Color;

namespace MvvmCross.Plugin.Color.Platforms.Android.Binding
{
    public static class MvxColorPropertyBindingNames
    {
        public const string TextColor = "TextColor";
    }

    public static class MvxColorPropertyBinding
    {
        /// <summary>
        /// For(v => v.BindTextColor()) names the text view's "TextColor" target binding.
        /// </summary>
        public static string BindTextColor(this TextView view) => MvxColorPropertyBindingNames.TextColor;
    }

    /// <summary>
    /// Takes a System.Drawing.Color (as the colour converters give), an Android colour or an
    /// ARGB int; anything else leaves the colour as it is.
    /// </summary>
    public class MvxTextViewTextColorBinding : MvxTargetBinding
    {
        public MvxTextViewTextColorBinding(TextView view) : base(view)
        {
        }

        public override Type TargetValueType => typeof(AndroidColor);

        public override void SetValue(object value)
        {
            if (Target is not TextView view)
                return;
            switch (value)
            {
                case System.Drawing.Color color:
                    view.SetTextColor(color.ToNativeColor());
                    break;
                case AndroidColor color:
                    view.SetTextColor(color);
                    break;
                case int argb:
                    view.SetTextColor(new AndroidColor(argb));
                    break;
            }
        }
    }
}
