// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): base of the Android target bindings.
using System;
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    /// <summary>
    /// A target binding on one view of type TView whose value is a TValue (fitted to it first).
    /// </summary>
    public abstract class MvxAndroidTargetBinding<TView, TValue> : MvxConvertingTargetBinding
        where TView : class
    {
        protected MvxAndroidTargetBinding(TView view) : base(view)
        {
        }

        protected TView View => Target as TView;

        public override Type TargetValueType => typeof(TValue);

        protected override void SetValueImpl(object target, object value) => SetValueImpl((TView)target, (TValue)value);

        protected abstract void SetValueImpl(TView view, TValue value);
    }
}
