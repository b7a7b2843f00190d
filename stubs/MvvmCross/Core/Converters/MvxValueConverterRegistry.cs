// Stand-in for MvvmCross (package MvvmCross): value converters found by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Converters
{
    public interface IMvxValueConverterLookup
    {
        /// <summary>
        /// Null when no converter has the name.
        /// </summary>
        IMvxValueConverter Find(string converterName);
    }

    public interface IMvxValueConverterRegistry
    {
        void AddOrOverwrite(string name, IMvxValueConverter converter);
    }

    /// <summary>
    /// Names come from plugins (the Visibility plugin adds "Visibility") and from the setup's
    /// scan of the app assemblies, where FooValueConverter or FooConverter is found as "Foo" and
    /// under its full class name.
    /// </summary>
    public class MvxValueConverterRegistry : IMvxValueConverterLookup, IMvxValueConverterRegistry
    {
        private readonly Dictionary<string, IMvxValueConverter> _converters = new Dictionary<string, IMvxValueConverter>();

        public IMvxValueConverter Find(string converterName)
        {
            lock (_converters)
            {
                return converterName != null && _converters.TryGetValue(converterName, out var converter) ? converter : null;
            }
        }

        public void AddOrOverwrite(string name, IMvxValueConverter converter)
        {
            lock (_converters)
            {
                _converters[name] = converter;
            }
        }

        public void AddAll(IEnumerable<Assembly> assemblies)
        {
            var converterTypes = assemblies.Distinct()
                .SelectMany(a => a.GetExportedTypes())
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters
                            && typeof(IMvxValueConverter).IsAssignableFrom(t)
                            && t.GetConstructor(Type.EmptyTypes) != null);

            foreach (var type in converterTypes)
            {
                var converter = (IMvxValueConverter)Activator.CreateInstance(type);
                AddOrOverwrite(type.Name, converter);
                foreach (var suffix in new[] { "ValueConverter", "Converter" })
                {
                    if (type.Name.Length > suffix.Length && type.Name.EndsWith(suffix, StringComparison.Ordinal))
                    {
                        AddOrOverwrite(type.Name.Substring(0, type.Name.Length - suffix.Length), converter);
                        break;
                    }
                }
            }
        }
    }
}
