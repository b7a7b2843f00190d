// Stand-in for MvvmCross (package MvvmCross): target bindings on a property of the target.
using System;
using System.ComponentModel;
using System.Reflection;
using MvvmCross.Logging;

namespace MvvmCross.Binding.Bindings.Target
{
    /// <summary>
    /// Sets the property. Subclasses registered with RegisterPropertyInfoBindingFactory replace
    /// SetValueImpl to set the view their own way.
    /// </summary>
    public class MvxPropertyInfoTargetBinding : MvxConvertingTargetBinding
    {
        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo) : base(target)
        {
            TargetPropertyInfo = targetPropertyInfo;
        }

        protected PropertyInfo TargetPropertyInfo { get; }

        public override Type TargetValueType => TargetPropertyInfo?.PropertyType ?? typeof(object);

        protected override void SetValueImpl(object target, object value)
        {
            if (TargetPropertyInfo == null || !TargetPropertyInfo.CanWrite)
            {
                MvxLog.Warn($"{target.GetType().Name}.{TargetPropertyInfo?.Name} cannot be set");
                return;
            }
            TargetPropertyInfo.SetValue(target, value);
        }
    }

    public class MvxPropertyInfoTargetBinding<TView> : MvxPropertyInfoTargetBinding where TView : class
    {
        public MvxPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo) : base(target, targetPropertyInfo)
        {
        }

        protected TView View => Target as TView;
    }

    /// <summary>
    /// A property with a matching "{Name}Changed" event (Text and TextChanged, Checked and
    /// CheckedChanged): two-way by default, the event reporting the property's new value.
    /// </summary>
    public class MvxWithEventPropertyInfoTargetBinding : MvxPropertyInfoTargetBinding
    {
        private readonly EventInfo _changedEvent;
        private Delegate _handler;

        public MvxWithEventPropertyInfoTargetBinding(object target, PropertyInfo targetPropertyInfo, EventInfo changedEvent)
            : base(target, targetPropertyInfo)
        {
            _changedEvent = changedEvent;
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        public override void SubscribeToEvents()
        {
            if (_handler != null || Target == null)
                return;
            _handler = MvxEventHandlers.Create(_changedEvent, OnChanged);
            _changedEvent.AddEventHandler(Target, _handler);
        }

        private void OnChanged()
        {
            FireValueChanged(TargetPropertyInfo.GetValue(Target));
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _handler != null)
            {
                _changedEvent.RemoveEventHandler(Target, _handler);
                _handler = null;
            }
            base.Dispose(isDisposing);
        }
    }

    /// <summary>
    /// A writable property of a target that implements INotifyPropertyChanged: two-way by default,
    /// PropertyChanged for the property's name (or for all) reporting its new value.
    /// </summary>
    public class MvxNotifyPropertyChangedTargetBinding : MvxPropertyInfoTargetBinding
    {
        private bool _subscribed;

        public MvxNotifyPropertyChangedTargetBinding(object target, PropertyInfo targetPropertyInfo)
            : base(target, targetPropertyInfo)
        {
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        public override void SubscribeToEvents()
        {
            if (_subscribed || !(Target is INotifyPropertyChanged notifying))
                return;
            notifying.PropertyChanged += OnPropertyChanged;
            _subscribed = true;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == TargetPropertyInfo.Name)
                FireValueChanged(TargetPropertyInfo.GetValue(Target));
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed)
            {
                ((INotifyPropertyChanged)Target).PropertyChanged -= OnPropertyChanged;
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }
}
