// Stand-in for MvvmCross (package MvvmCross): target bindings by type and name, with reflection as the fallback.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    /// <summary>
    /// A registration for the target's own type wins over one for a base class, and those over
    /// one for an interface. With none: a property of that name (two-way when it is writable and the
    /// target has a "{Name}Changed" EventHandler or else implements INotifyPropertyChanged), else an
    /// event of that name bound to a command.
    /// </summary>
    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly Dictionary<(Type, string), Func<object, IMvxTargetBinding>> _factories =
            new Dictionary<(Type, string), Func<object, IMvxTargetBinding>>();

        public void RegisterFactory(Type targetType, string targetName, Func<object, IMvxTargetBinding> factory)
        {
            lock (_factories)
            {
                _factories[(targetType, targetName)] = factory;
            }
        }

        public IMvxTargetBinding CreateBinding(object target, string targetName)
        {
            if (target == null || string.IsNullOrEmpty(targetName))
                return null;

            var factory = FindFactory(target.GetType(), targetName);
            if (factory != null)
                return factory(target);

            var property = MvxPropertyFinder.Find(target.GetType(), targetName);
            if (property != null)
            {
                var changed = MvxPropertyFinder.FindEvent(target.GetType(), targetName + "Changed");
                if (property.CanWrite && changed?.EventHandlerType == typeof(EventHandler))
                    return new MvxWithEventPropertyInfoTargetBinding(target, property, changed);
                if (property.CanWrite && target is INotifyPropertyChanged)
                    return new MvxNotifyPropertyChangedTargetBinding(target, property);
                return new MvxPropertyInfoTargetBinding(target, property);
            }

            return MvxPropertyFinder.FindEvent(target.GetType(), targetName) != null
                ? new MvxEventNameTargetBinding(target, targetName)
                : null;
        }

        private Func<object, IMvxTargetBinding> FindFactory(Type targetType, string targetName)
        {
            lock (_factories)
            {
                for (var type = targetType; type != null; type = type.BaseType)
                {
                    if (_factories.TryGetValue((type, targetName), out var factory))
                        return factory;
                }
                foreach (var contract in targetType.GetInterfaces())
                {
                    if (_factories.TryGetValue((contract, targetName), out var factory))
                        return factory;
                }
                return null;
            }
        }
    }

    public static class MvxTargetBindingFactoryRegistryExtensions
    {
        /// <summary>
        /// bindingType is built as new bindingType(target, the target's PropertyInfo named
        /// targetName) for targets of targetType.
        /// </summary>
        public static void RegisterPropertyInfoBindingFactory(this IMvxTargetBindingFactoryRegistry registry,
            Type bindingType, Type targetType, string targetName)
        {
            registry.RegisterFactory(targetType, targetName, target =>
                (IMvxTargetBinding)Activator.CreateInstance(bindingType, target,
                    MvxPropertyFinder.Find(target.GetType(), targetName)));
        }

        public static void RegisterCustomBindingFactory<TTarget>(this IMvxTargetBindingFactoryRegistry registry,
            string customName, Func<TTarget, IMvxTargetBinding> creator) where TTarget : class
        {
            registry.RegisterFactory(typeof(TTarget), customName, target => creator((TTarget)target));
        }
    }
}
