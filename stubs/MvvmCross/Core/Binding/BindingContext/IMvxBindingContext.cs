// Stand-in for MvvmCross (package MvvmCross): a view's data context and the bindings on it.
using System;
using MvvmCross.Binding.Bindings;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        /// <summary>
        /// Setting it rebinds every registered binding to the new object.
        /// </summary>
        object DataContext { get; set; }

        event EventHandler DataContextChanged;

        /// <summary>
        /// Runs the action once a data context is there: now, or on the first set.
        /// </summary>
        void DelayBind(Action action);

        void RegisterBinding(object target, IMvxUpdateableBinding binding);

        /// <summary>
        /// Disposes every registered binding.
        /// </summary>
        void ClearAllBindings();
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }
}
