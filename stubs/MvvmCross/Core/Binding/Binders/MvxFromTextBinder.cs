// Stand-in for MvvmCross (package MvvmCross): the binder.
using System.Collections.Generic;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Logging;

namespace MvvmCross.Binding.Binders
{
    public class MvxFromTextBinder : IMvxBinder
    {
        private readonly IMvxTargetBindingFactory _targetFactory;
        private readonly MvxBindingDescriptionParser _parser;

        public MvxFromTextBinder(IMvxTargetBindingFactory targetFactory, MvxBindingDescriptionParser parser)
        {
            _targetFactory = targetFactory;
            _parser = parser;
        }

        public IEnumerable<IMvxUpdateableBinding> Bind(object source, object target, string bindingText)
        {
            var bindings = new List<IMvxUpdateableBinding>();
            foreach (var description in _parser.Parse(bindingText))
            {
                var binding = BindSingle(source, target, description);
                if (binding != null)
                    bindings.Add(binding);
            }
            return bindings;
        }

        public IMvxUpdateableBinding BindSingle(object source, object target, MvxBindingDescription description)
        {
            var targetBinding = _targetFactory.CreateBinding(target, description.TargetName);
            if (targetBinding == null)
            {
                MvxLog.Warn($"{target?.GetType().Name} has nothing named {description.TargetName} to bind");
                // An unknown target name gives null here, so no binding is made or registered;
                // MvvmCross instead logs a warning and still returns a full binding over an empty
                // target binding.
                return null;
            }
            return new MvxFullBinding(source, targetBinding, description);
        }
    }
}
