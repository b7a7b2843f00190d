// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): a view's Visibility, Visible and Hidden.
using System;
using Android.Views;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.UI;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    /// <summary>
    /// Visibility takes a ViewStates, an MvxVisibility (collapsed is Gone, hidden Invisible) or a
    /// bool (false is Gone); null is Gone.
    /// </summary>
    public class MvxViewVisibilityBinding : MvxTargetBinding
    {
        public MvxViewVisibilityBinding(View view) : base(view)
        {
        }

        public override Type TargetValueType => typeof(ViewStates);

        public override void SetValue(object value)
        {
            if (Target is View view)
                view.Visibility = ToViewStates(value);
        }

        internal static ViewStates ToViewStates(object value)
        {
            switch (value)
            {
                case ViewStates states:
                    return states;
                case MvxVisibility visibility:
                    return MvxAndroidVisibility.ToViewStates(visibility);
                case bool visible:
                    return visible ? ViewStates.Visible : ViewStates.Gone;
                case int number when Enum.IsDefined(typeof(ViewStates), number):
                    return (ViewStates)number;
                default:
                    return ViewStates.Gone;
            }
        }
    }

    /// <summary>
    /// True shows the view, false makes it Gone.
    /// </summary>
    public class MvxViewVisibleBinding : MvxAndroidTargetBinding<View, bool>
    {
        public MvxViewVisibleBinding(View view) : base(view)
        {
        }

        protected override void SetValueImpl(View view, bool value) => view.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
    }

    /// <summary>
    /// True makes the view Gone, false shows it.
    /// </summary>
    public class MvxViewHiddenBinding : MvxAndroidTargetBinding<View, bool>
    {
        public MvxViewHiddenBinding(View view) : base(view)
        {
        }

        protected override void SetValueImpl(View view, bool value) => view.Visibility = value ? ViewStates.Gone : ViewStates.Visible;
    }
}
