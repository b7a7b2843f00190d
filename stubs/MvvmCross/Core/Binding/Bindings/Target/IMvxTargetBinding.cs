// Stand-in for MvvmCross (package MvvmCross): the target side of a binding.
using System;

namespace MvvmCross.Binding.Bindings.Target
{
    public interface IMvxTargetBinding : IMvxBinding
    {
        Type TargetValueType { get; }

        MvxBindingMode DefaultMode { get; }

        void SetValue(object value);

        /// <summary>
        /// Called by two-way and to-source bindings, which then listen to ValueChanged.
        /// </summary>
        void SubscribeToEvents();

        event EventHandler<MvxTargetChangedEventArgs> ValueChanged;
    }
}
