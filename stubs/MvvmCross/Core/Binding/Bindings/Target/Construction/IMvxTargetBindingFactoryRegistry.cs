// Stand-in for MvvmCross (package MvvmCross): where target bindings come from.
using System;

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactory
    {
        /// <summary>
        /// Null when the target has nothing of that name to bind.
        /// </summary>
        IMvxTargetBinding CreateBinding(object target, string targetName);
    }

    /// <summary>
    /// The setup hands this to FillTargetFactories, where a platform registers its view
    /// bindings (RegisterCustomBindingFactory, RegisterPropertyInfoBindingFactory).
    /// </summary>
    public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
    {
        /// <summary>
        /// The factory serves targets of targetType and its subclasses (or implementers) under
        /// targetName; a later registration of the same pair replaces the earlier one.
        /// </summary>
        void RegisterFactory(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory);
    }
}
