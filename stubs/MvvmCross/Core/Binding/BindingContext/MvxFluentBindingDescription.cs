// Stand-in for MvvmCross (package MvvmCross): one fluent binding description.
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Combiners;
using MvvmCross.Converters;
using MvvmCross.Logging;

namespace MvvmCross.Binding.BindingContext
{
    public class MvxFluentBindingDescription<TTarget, TSource> : IMvxApplicableBinding
        where TTarget : class
    {
        private readonly TTarget _target;
        private readonly MvxBindingDescription _description = new MvxBindingDescription { SourcePath = string.Empty };
        private string _converterName;

        public MvxFluentBindingDescription(TTarget target)
        {
            _target = target;
        }

        /// <summary>
        /// The target's property or event, or a name registered for its type.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            _description.TargetName = targetPropertyName;
            return this;
        }

        /// <summary>
        /// A property (t => t.Text) names itself; a method call (t => t.BindClick()) is run on
        /// the target and its result is the name.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetPropertyPath)
        {
            var body = Unwrap(targetPropertyPath.Body);
            _description.TargetName = body is MethodCallExpression
                ? (string)targetPropertyPath.Compile(preferInterpretation: true)(_target)
                : Path(body, targetPropertyPath.Parameters[0]);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(string sourcePropertyPath)
        {
            _description.SourcePath = sourcePropertyPath ?? string.Empty;
            return this;
        }

        /// <summary>
        /// vm => vm.A.B binds "A.B"; vm => vm binds the data context itself.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourcePropertyPath)
        {
            _description.SourcePath = Path(Unwrap(sourcePropertyPath.Body), sourcePropertyPath.Parameters[0]);
            return this;
        }

        /// <summary>
        /// The source is the named combiner's combination ("And", "Or") of the properties' values,
        /// updated when any of them changes.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> ByCombining(string combinerName, params Expression<Func<TSource, object>>[] properties)
        {
            _description.Combiner = MvxValueCombiners.Find(combinerName)
                                    ?? throw new ArgumentException($"No value combiner named {combinerName}");
            _description.CombinedSourcePaths = Array.ConvertAll(properties, p => Path(Unwrap(p.Body), p.Parameters[0]));
            _description.SourcePath = string.Join(",", _description.CombinedSourcePaths);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> OneWay() => Mode(MvxBindingMode.OneWay);

        public MvxFluentBindingDescription<TTarget, TSource> TwoWay() => Mode(MvxBindingMode.TwoWay);

        public MvxFluentBindingDescription<TTarget, TSource> OneWayToSource() => Mode(MvxBindingMode.OneWayToSource);

        /// <summary>
        /// The converter is looked up by name when the set is applied.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(string converterName, object converterParameter = null)
        {
            _converterName = converterName;
            _description.Converter = null;
            _description.ConverterParameter = converterParameter;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion(IMvxValueConverter converter, object converterParameter = null)
        {
            _converterName = null;
            _description.Converter = converter;
            _description.ConverterParameter = converterParameter;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> WithConversion<TValueConverter>(object converterParameter = null)
            where TValueConverter : IMvxValueConverter, new()
        {
            return WithConversion(new TValueConverter(), converterParameter);
        }

        /// <summary>
        /// The bound command is executed with this parameter.
        /// </summary>
        public MvxFluentBindingDescription<TTarget, TSource> CommandParameter(object parameter)
        {
            return WithConversion(new MvxCommandParameterValueConverter(), parameter);
        }

        private MvxFluentBindingDescription<TTarget, TSource> Mode(MvxBindingMode mode)
        {
            _description.Mode = mode;
            return this;
        }

        void IMvxApplicableBinding.Apply(IMvxBindingContext context)
        {
            if (_target == null)
            {
                MvxLog.Warn($"Binding {_description} has no target");
                return;
            }

            if (string.IsNullOrEmpty(_description.TargetName))
            {
                if (!MvxBindingServices.BindingNames.TryDefaultFor(_target.GetType(), out var defaultName))
                {
                    MvxLog.Warn($"No default binding name for {_target.GetType().Name}");
                    return;
                }
                _description.TargetName = defaultName;
            }

            if (_converterName != null)
            {
                _description.Converter = MvxBindingServices.ConverterLookup.Find(_converterName);
                if (_description.Converter == null)
                    MvxLog.Warn($"No value converter named {_converterName}");
            }

            var binding = MvxBindingServices.Binder.BindSingle(context.DataContext, _target, _description);
            if (binding != null)
                context.RegisterBinding(_target, binding);
        }

        private static Expression Unwrap(Expression expression)
        {
            while (expression is UnaryExpression unary
                   && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
                expression = unary.Operand;
            return expression;
        }

        private static string Path(Expression expression, ParameterExpression root)
        {
            var path = string.Empty;
            while (expression is MemberExpression member)
            {
                path = path.Length == 0 ? member.Member.Name : member.Member.Name + "." + path;
                expression = Unwrap(member.Expression);
            }
            if (expression != root)
                throw new ArgumentException($"Cannot bind to {expression}: only property paths are supported");
            return path;
        }
    }

    /// <summary>
    /// Hands the binding a command that runs the bound one with the converter parameter.
    /// </summary>
    internal sealed class MvxCommandParameterValueConverter : IMvxValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value is ICommand command ? new ParameterCommand(command, parameter) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private sealed class ParameterCommand : ICommand
        {
            private readonly ICommand _command;
            private readonly object _parameter;

            public ParameterCommand(ICommand command, object parameter)
            {
                _command = command;
                _parameter = parameter;
            }

            /// <summary>
            /// Handlers are attached straight to the wrapped command, so they get it as sender and
            /// it holds them strongly; MvvmCross's wrapping command subscribes weakly and raises
            /// the event with itself as sender.
            /// </summary>
            public event EventHandler CanExecuteChanged
            {
                add => _command.CanExecuteChanged += value;
                remove => _command.CanExecuteChanged -= value;
            }

            public bool CanExecute(object parameter) => _command.CanExecute(_parameter);

            public void Execute(object parameter) => _command.Execute(_parameter);
        }
    }
}
