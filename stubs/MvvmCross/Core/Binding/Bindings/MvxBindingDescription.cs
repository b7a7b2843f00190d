// Stand-in for MvvmCross (package MvvmCross): one binding, as the fluent API or an MvxBind text describes it.
using System.Collections.Generic;
using MvvmCross.Binding.Combiners;
using MvvmCross.Converters;

namespace MvvmCross.Binding.Bindings
{
    public class MvxBindingDescription
    {
        /// <summary>
        /// The target's property or event, or a name registered for the target's type.
        /// </summary>
        public string TargetName { get; set; }

        /// <summary>
        /// Dotted property path from the data context; empty binds the data context itself.
        /// </summary>
        public string SourcePath { get; set; }

        /// <summary>
        /// With a combiner, the source is the combination of the values of CombinedSourcePaths
        /// (ByCombining) instead of SourcePath.
        /// </summary>
        public IMvxValueCombiner Combiner { get; set; }

        public IReadOnlyList<string> CombinedSourcePaths { get; set; }

        public IMvxValueConverter Converter { get; set; }

        public object ConverterParameter { get; set; }

        /// <summary>
        /// Given to the target when the source path cannot be read (null data context or a
        /// null on the way) or its conversion fails; null means the target type's default.
        /// </summary>
        public object FallbackValue { get; set; }

        public MvxBindingMode Mode { get; set; }

        public override string ToString() =>
            $"{TargetName} {SourcePath}{(Converter != null ? ", Converter=" + Converter.GetType().Name : "")}, Mode={Mode}";
    }
}
