// Stand-in for MvvmCross (package MvvmCross): a target's new value, for two-way bindings.
using System;

namespace MvvmCross.Binding
{
    public class MvxTargetChangedEventArgs : EventArgs
    {
        public MvxTargetChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
