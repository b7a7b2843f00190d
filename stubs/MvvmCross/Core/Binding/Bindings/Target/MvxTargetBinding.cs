// Stand-in for MvvmCross (package MvvmCross): base classes for target bindings.
using System;

namespace MvvmCross.Binding.Bindings.Target
{
    /// <summary>
    /// A platform's own target bindings (a view's click, text, visibility...) derive from this or
    /// from MvxConvertingTargetBinding, and are registered by target type and name in the
    /// IMvxTargetBindingFactoryRegistry during the setup's FillTargetFactories.
    /// </summary>
    public abstract class MvxTargetBinding : IMvxTargetBinding
    {
        protected MvxTargetBinding(object target)
        {
            Target = target;
        }

        protected object Target { get; }

        public abstract Type TargetValueType { get; }

        public virtual MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public abstract void SetValue(object value);

        public virtual void SubscribeToEvents()
        {
        }

        public event EventHandler<MvxTargetChangedEventArgs> ValueChanged;

        /// <summary>
        /// Tells a two-way binding that the target now holds newValue.
        /// </summary>
        protected virtual void FireValueChanged(object newValue)
        {
            ValueChanged?.Invoke(this, new MvxTargetChangedEventArgs(newValue));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
        }
    }

    /// <summary>
    /// Fits the value to TargetValueType before SetValueImpl, and keeps the change that
    /// SetValueImpl itself makes from being reported back as a target change.
    /// </summary>
    public abstract class MvxConvertingTargetBinding : MvxTargetBinding
    {
        private bool _isUpdatingTarget;

        protected MvxConvertingTargetBinding(object target) : base(target)
        {
        }

        public override void SetValue(object value)
        {
            var target = Target;
            if (target == null)
                return;

            var safeValue = MvxValueConversion.MakeSafe(value, TargetValueType);
            _isUpdatingTarget = true;
            try
            {
                SetValueImpl(target, safeValue);
            }
            finally
            {
                _isUpdatingTarget = false;
            }
        }

        protected abstract void SetValueImpl(object target, object value);

        protected override void FireValueChanged(object newValue)
        {
            if (_isUpdatingTarget)
                return;
            base.FireValueChanged(newValue);
        }
    }
}
