// Stand-in for MvvmCross (package MvvmCross): property lookup by name for bindings.
using System;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Binding
{
    internal static class MvxPropertyFinder
    {
        /// <summary>
        /// The public instance property of that name; where a subclass hides one with "new", the
        /// most derived one. Null when there is none.
        /// </summary>
        public static PropertyInfo Find(Type type, string name)
        {
            if (type == null || string.IsNullOrEmpty(name))
                return null;

            PropertyInfo found = null;
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(p => p.Name == name && p.GetIndexParameters().Length == 0))
            {
                if (found == null || found.DeclaringType.IsAssignableFrom(property.DeclaringType))
                    found = property;
            }
            return found;
        }

        public static EventInfo FindEvent(Type type, string name)
        {
            return type?.GetEvents(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(e => e.Name == name);
        }
    }
}
