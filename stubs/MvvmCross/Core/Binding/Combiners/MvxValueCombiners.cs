// Stand-in for MvvmCross (package MvvmCross): value combiners, for bindings on several source properties.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MvvmCross.Binding.Combiners
{
    /// <summary>
    /// Makes one value of the values of several source properties (ByCombining).
    /// </summary>
    public interface IMvxValueCombiner
    {
        object Combine(IReadOnlyList<object> values);
    }

    /// <summary>
    /// Base of And and Or: a value counts as true when it is true, a non-zero number, a
    /// non-empty string or any other object; null and false are false.
    /// </summary>
    public abstract class MvxBooleanValueCombiner : IMvxValueCombiner
    {
        public abstract object Combine(IReadOnlyList<object> values);

        protected static bool IsTrue(object value)
        {
            switch (value)
            {
                case null:
                    return false;
                case bool flag:
                    return flag;
                case string text:
                    return text.Length > 0;
                case IConvertible number when value.GetType().IsPrimitive || value is decimal:
                    return number.ToDouble(CultureInfo.InvariantCulture) != 0;
                default:
                    return true;
            }
        }
    }

    public class MvxAndValueCombiner : MvxBooleanValueCombiner
    {
        public override object Combine(IReadOnlyList<object> values) => values.All(IsTrue);
    }

    public class MvxOrValueCombiner : MvxBooleanValueCombiner
    {
        public override object Combine(IReadOnlyList<object> values) => values.Any(IsTrue);
    }

    public static class MvxValueCombiners
    {
        private static readonly Dictionary<string, IMvxValueCombiner> Combiners = new Dictionary<string, IMvxValueCombiner>
        {
            ["And"] = new MvxAndValueCombiner(),
            ["Or"] = new MvxOrValueCombiner()
        };

        /// <summary>
        /// Null when none has that name.
        /// </summary>
        public static IMvxValueCombiner Find(string name)
        {
            lock (Combiners)
            {
                return name != null && Combiners.TryGetValue(name, out var combiner) ? combiner : null;
            }
        }

        public static void AddOrOverwrite(string name, IMvxValueCombiner combiner)
        {
            lock (Combiners)
            {
                Combiners[name] = combiner;
            }
        }
    }
}
