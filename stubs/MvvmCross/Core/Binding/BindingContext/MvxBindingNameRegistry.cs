// Stand-in for MvvmCross (package MvvmCross): the default target name of a type, for Bind(x).To(...) without For.
using System;
using System.Collections.Generic;

namespace MvvmCross.Binding.BindingContext
{
    /// <summary>
    /// The setup hands this to FillBindingNames, where a platform names each view type's
    /// default ("Text" for a TextView).
    /// </summary>
    public interface IMvxBindingNameRegistry
    {
        void AddOrOverwrite(Type type, string name);

        /// <summary>
        /// Looks at the type, then its base classes, then its interfaces.
        /// </summary>
        bool TryDefaultFor(Type type, out string name);
    }

    public class MvxBindingNameRegistry : IMvxBindingNameRegistry
    {
        private readonly Dictionary<Type, string> _names = new Dictionary<Type, string>();

        public void AddOrOverwrite(Type type, string name)
        {
            lock (_names)
            {
                _names[type] = name;
            }
        }

        public bool TryDefaultFor(Type type, out string name)
        {
            lock (_names)
            {
                for (var candidate = type; candidate != null; candidate = candidate.BaseType)
                {
                    if (_names.TryGetValue(candidate, out name))
                        return true;
                }
                foreach (var contract in type.GetInterfaces())
                {
                    if (_names.TryGetValue(contract, out name))
                        return true;
                }
                name = null;
                return false;
            }
        }
    }
}
