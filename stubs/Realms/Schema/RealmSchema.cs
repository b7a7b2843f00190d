// Stand-in for the Realm .NET database (Realms package): the list of types a default realm holds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Realms.Schema
{
    public class RealmSchema
    {
        private static readonly HashSet<Type> _defaultTypes = new HashSet<Type>();

        /// <summary>
        /// Adds the given RealmObject types to the default schema.
        /// </summary>
        public static void AddDefaultTypes(IEnumerable<Type> types)
        {
            lock (_defaultTypes)
            {
                foreach (var type in types)
                {
                    if (!typeof(RealmObject).IsAssignableFrom(type))
                    {
                        throw new ArgumentException($"{type.FullName} is not a RealmObject", nameof(types));
                    }
                    _defaultTypes.Add(type);
                }
            }
        }

        internal static IReadOnlyCollection<Type> DefaultTypes
        {
            get
            {
                lock (_defaultTypes)
                {
                    return _defaultTypes.ToArray();
                }
            }
        }
    }
}
