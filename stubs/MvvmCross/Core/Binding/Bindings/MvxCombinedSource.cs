// Stand-in for MvvmCross (package MvvmCross): the source side of a binding.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Binding.Combiners;

namespace MvvmCross.Binding.Bindings
{
    /// <summary>
    /// What a binding reads its value from (and, where it can, writes back to).
    /// </summary>
    internal interface IMvxBindingSource : IDisposable
    {
        bool TryGetValue(out object value);

        Type LeafType { get; }

        bool TrySetValue(object value);
    }

    /// <summary>
    /// Several property paths from one data context, watched like one path each; the value is
    /// the combiner's combination of theirs (a path that cannot be read counts as null). It
    /// cannot be written back.
    /// </summary>
    internal sealed class MvxCombinedSource : IMvxBindingSource
    {
        private readonly List<MvxSourcePath> _paths;
        private readonly IMvxValueCombiner _combiner;

        public MvxCombinedSource(object root, IEnumerable<string> paths, IMvxValueCombiner combiner, Action changed)
        {
            _combiner = combiner;
            _paths = paths.Select(path => new MvxSourcePath(root, path, changed)).ToList();
        }

        public bool TryGetValue(out object value)
        {
            var values = _paths.Select(path => path.TryGetValue(out var part) ? part : null).ToList();
            value = _combiner.Combine(values);
            return true;
        }

        public Type LeafType => typeof(object);

        public bool TrySetValue(object value) => false;

        public void Dispose()
        {
            foreach (var path in _paths)
                path.Dispose();
        }
    }
}
