// Stand-in for MvvmCross (package MvvmCross): reads, writes and watches a property path.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using MvvmCross.Logging;

namespace MvvmCross.Binding.Bindings
{
    /// <summary>
    /// Follows "A.B.C" from a root object and listens to INotifyPropertyChanged on every object
    /// along the way, so a change at any step reports once and re-follows the rest of the path.
    /// </summary>
    internal sealed class MvxSourcePath : IMvxBindingSource
    {
        private readonly string[] _steps;
        private readonly Action _changed;
        private readonly object[] _nodes;
        private readonly INotifyPropertyChanged[] _listenedTo;
        private readonly object _lock = new object();
        private bool _disposed;

        public MvxSourcePath(object root, string path, Action changed)
        {
            _steps = string.IsNullOrWhiteSpace(path) || path.Trim() == "."
                ? Array.Empty<string>()
                : path.Split('.', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            _changed = changed;
            _nodes = new object[_steps.Length + 1];
            _listenedTo = new INotifyPropertyChanged[_steps.Length];
            lock (_lock)
            {
                _nodes[0] = root;
                Follow(0);
            }
        }

        /// <summary>
        /// False when the path cannot be read: a null before the last step, a missing property or a
        /// getter that throws.
        /// </summary>
        public bool TryGetValue(out object value)
        {
            lock (_lock)
            {
                value = null;
                var node = _nodes[0];
                foreach (var step in _steps)
                {
                    if (node == null || !TryRead(node, step, out node))
                        return false;
                }
                value = node;
                return true;
            }
        }

        /// <summary>
        /// The type the last step holds, for converting back; object when unknown.
        /// </summary>
        public Type LeafType
        {
            get
            {
                lock (_lock)
                {
                    if (_steps.Length == 0)
                        return _nodes[0]?.GetType() ?? typeof(object);
                    var parent = _nodes[_steps.Length - 1];
                    return MvxPropertyFinder.Find(parent?.GetType(), _steps[_steps.Length - 1])?.PropertyType ?? typeof(object);
                }
            }
        }

        public bool TrySetValue(object value)
        {
            PropertyInfo property;
            object parent;
            lock (_lock)
            {
                if (_steps.Length == 0)
                    return false;
                parent = _nodes[_steps.Length - 1];
                property = MvxPropertyFinder.Find(parent?.GetType(), _steps[_steps.Length - 1]);
            }
            // A view model's setter may be private: reflection writes through it all the same.
            if (property == null || !property.CanWrite)
                return false;

            property.SetValue(parent, MvxValueConversion.MakeSafe(value, property.PropertyType));
            return true;
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _disposed = true;
                Unlisten(0);
            }
        }

        /// <summary>
        /// Reads the nodes from index on and listens to each.
        /// </summary>
        private void Follow(int index)
        {
            Unlisten(index);
            for (var i = index; i < _steps.Length; i++)
            {
                var node = _nodes[i];
                if (node is INotifyPropertyChanged notifying)
                {
                    notifying.PropertyChanged += OnPropertyChanged;
                    _listenedTo[i] = notifying;
                }

                object next = null;
                if (node != null)
                    TryRead(node, _steps[i], out next);
                _nodes[i + 1] = next;
            }
        }

        /// <summary>
        /// False when node has no readable property of that name, or its getter throws (logged: the
        /// binding goes on without the value).
        /// </summary>
        private static bool TryRead(object node, string step, out object value)
        {
            value = null;
            var property = MvxPropertyFinder.Find(node.GetType(), step);
            if (property == null || !property.CanRead)
                return false;
            try
            {
                value = property.GetValue(node);
                return true;
            }
            catch (TargetInvocationException exception)
            {
                MvxLog.Warn($"{node.GetType().Name}.{step} threw while binding: {exception.InnerException?.Message}");
                return false;
            }
        }

        private void Unlisten(int index)
        {
            for (var i = index; i < _listenedTo.Length; i++)
            {
                if (_listenedTo[i] != null)
                {
                    _listenedTo[i].PropertyChanged -= OnPropertyChanged;
                    _listenedTo[i] = null;
                }
            }
            for (var i = index + 1; i < _nodes.Length; i++)
                _nodes[i] = null;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            lock (_lock)
            {
                if (_disposed)
                    return;
                var index = 0;
                while (index < _listenedTo.Length && !ReferenceEquals(_listenedTo[index], sender))
                    index++;
                if (index == _listenedTo.Length)
                    return;
                if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != _steps[index])
                    return;
                Follow(index);
            }
            _changed();
        }
    }
}
