// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the Android target bindings.
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Plugin.Color.Platforms.Android.Binding;

namespace MvvmCross.Platforms.Android.Binding
{
    /// <summary>
    /// What MvxAndroidSetup.FillTargetFactories registers: a view's Click (its command, which
    /// also enables the view), Visibility, Visible and Hidden; a text view's Text (two-way on an
    /// edit text) and TextColor; a compound button's Checked (two-way); a seek bar's Progress (two-way). Other names fall to the
    /// view's own property or event of that name.
    /// </summary>
    public static class MvxAndroidBindingBuilder
    {
        public static void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            registry.RegisterCustomBindingFactory<View>(MvxAndroidPropertyBindingNames.Click, view => new MvxViewClickBinding(view));
            registry.RegisterCustomBindingFactory<View>(MvxAndroidPropertyBindingNames.Visibility, view => new MvxViewVisibilityBinding(view));
            registry.RegisterCustomBindingFactory<View>(MvxAndroidPropertyBindingNames.Visible, view => new MvxViewVisibleBinding(view));
            registry.RegisterCustomBindingFactory<View>(MvxAndroidPropertyBindingNames.Hidden, view => new MvxViewHiddenBinding(view));
            registry.RegisterCustomBindingFactory<TextView>(MvxAndroidPropertyBindingNames.Text, view => new MvxTextViewTextTargetBinding(view));
            registry.RegisterCustomBindingFactory<TextView>(MvxColorPropertyBindingNames.TextColor, view => new MvxTextViewTextColorBinding(view));
            registry.RegisterCustomBindingFactory<CompoundButton>(MvxAndroidPropertyBindingNames.Checked, view => new MvxCompoundButtonCheckedTargetBinding(view));
            registry.RegisterCustomBindingFactory<SeekBar>(MvxAndroidPropertyBindingNames.Progress, view => new MvxSeekBarProgressTargetBinding(view));
        }
    }
}
