// Stand-in for MvvmCross (package MvvmCross): the binding engine between a source path and a target binding.
using System;
using System.Globalization;
using MvvmCross.Base;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Logging;

namespace MvvmCross.Binding.Bindings
{
    /// <summary>
    /// Source to target (OneWay, TwoWay, and OneTime once per data context): the path's value,
    /// through the converter, goes to the target on the main thread. Target to source (TwoWay,
    /// OneWayToSource): the target's new value, converted back, is written to the path's last
    /// property. Default mode is the target binding's own.
    /// </summary>
    public class MvxFullBinding : IMvxUpdateableBinding
    {
        private readonly object _lock = new object();
        private readonly IMvxTargetBinding _targetBinding;
        private readonly MvxBindingDescription _description;
        private readonly MvxBindingMode _mode;
        private IMvxBindingSource _source;
        private object _dataContext;
        private bool _disposed;

        public MvxFullBinding(object dataContext, IMvxTargetBinding targetBinding, MvxBindingDescription description)
        {
            _targetBinding = targetBinding;
            _description = description;
            _mode = description.Mode == MvxBindingMode.Default ? targetBinding.DefaultMode : description.Mode;
            if (_mode == MvxBindingMode.Default)
                _mode = MvxBindingMode.OneWay;

            if (_mode == MvxBindingMode.TwoWay || _mode == MvxBindingMode.OneWayToSource)
            {
                _targetBinding.ValueChanged += OnTargetValueChanged;
                _targetBinding.SubscribeToEvents();
            }

            DataContext = dataContext;
        }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                lock (_lock)
                {
                    if (_disposed)
                        return;
                    _source?.Dispose();
                    _dataContext = value;
                    var watch = _mode == MvxBindingMode.OneWay || _mode == MvxBindingMode.TwoWay;
                    Action changed = watch ? UpdateTargetFromSource : () => { };
                    _source = _description.Combiner != null
                        ? new MvxCombinedSource(value, _description.CombinedSourcePaths, _description.Combiner, changed)
                        : new MvxSourcePath(value, _description.SourcePath, changed);
                }

                if (_mode != MvxBindingMode.OneWayToSource)
                    UpdateTargetFromSource();
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                if (_disposed)
                    return;
                _disposed = true;
                _source?.Dispose();
                _source = null;
            }
            _targetBinding.ValueChanged -= OnTargetValueChanged;
            _targetBinding.Dispose();
        }

        private void UpdateTargetFromSource()
        {
            IMvxBindingSource source;
            lock (_lock)
            {
                source = _source;
            }
            if (source == null)
                return;

            object value;
            if (!source.TryGetValue(out var sourceValue))
            {
                value = _description.FallbackValue;
            }
            else if (_description.Converter == null)
            {
                value = sourceValue;
            }
            else
            {
                try
                {
                    value = _description.Converter.Convert(sourceValue, _targetBinding.TargetValueType,
                        _description.ConverterParameter, CultureInfo.CurrentUICulture);
                }
                catch (Exception exception)
                {
                    MvxLog.Error(exception, $"Conversion failed for binding {_description}");
                    value = _description.FallbackValue;
                }
            }

            MvxMainThreadAsyncDispatcher.Current.RequestMainThreadAction(() =>
            {
                lock (_lock)
                {
                    if (_disposed || source != _source)
                        return;
                }
                _targetBinding.SetValue(value);
            });
        }

        private void OnTargetValueChanged(object sender, MvxTargetChangedEventArgs e)
        {
            IMvxBindingSource source;
            lock (_lock)
            {
                source = _source;
            }
            if (source == null)
                return;

            var value = e.Value;
            if (_description.Converter != null)
            {
                try
                {
                    value = _description.Converter.ConvertBack(value, source.LeafType,
                        _description.ConverterParameter, CultureInfo.CurrentUICulture);
                }
                catch (Exception exception)
                {
                    MvxLog.Error(exception, $"Conversion back failed for binding {_description}");
                    return;
                }
            }

            try
            {
                source.TrySetValue(value);
            }
            catch (Exception exception)
            {
                MvxLog.Error(exception, $"Setting the source failed for binding {_description}");
            }
        }
    }
}
