// Stand-in for the Realm .NET database (Realms package): the attributes the project puts on its models.
using System;

namespace Realms
{
    /// <summary>
    /// Marks the property whose value identifies an object; a realm holds one object per value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    /// <summary>
    /// Asks the linker to keep a type or member; nothing is trimmed here, so it only marks.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }

        public bool Conditional { get; set; }
    }
}
