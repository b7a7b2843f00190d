// Stand-in for MvvmCross (package MvvmCross): the platform-independent binding context.
using System;
using System.Collections.Generic;
using MvvmCross.Binding.Bindings;

namespace MvvmCross.Binding.BindingContext
{
    /// <summary>
    /// A platform's binding context (Android's, with its layout inflater) derives from this.
    /// </summary>
    public class MvxBindingContext : IMvxBindingContext
    {
        private readonly List<KeyValuePair<object, IMvxUpdateableBinding>> _bindings =
            new List<KeyValuePair<object, IMvxUpdateableBinding>>();
        private readonly List<Action> _delayedActions = new List<Action>();
        private object _dataContext;

        public MvxBindingContext(object dataContext = null)
        {
            _dataContext = dataContext;
        }

        public event EventHandler DataContextChanged;

        public object DataContext
        {
            get => _dataContext;
            set
            {
                if (ReferenceEquals(_dataContext, value))
                    return;
                _dataContext = value;

                List<IMvxUpdateableBinding> bindings;
                lock (_bindings)
                {
                    bindings = _bindings.ConvertAll(b => b.Value);
                }
                foreach (var binding in bindings)
                    binding.DataContext = value;

                if (value != null)
                    RunDelayedActions();
                OnDataContextChanged();
            }
        }

        protected virtual void OnDataContextChanged()
        {
            DataContextChanged?.Invoke(this, EventArgs.Empty);
        }

        public void DelayBind(Action action)
        {
            if (_dataContext != null)
            {
                action();
                return;
            }
            lock (_delayedActions)
            {
                _delayedActions.Add(action);
            }
        }

        public void RegisterBinding(object target, IMvxUpdateableBinding binding)
        {
            lock (_bindings)
            {
                _bindings.Add(new KeyValuePair<object, IMvxUpdateableBinding>(target, binding));
            }
        }

        public virtual void ClearAllBindings()
        {
            List<IMvxUpdateableBinding> bindings;
            lock (_bindings)
            {
                bindings = _bindings.ConvertAll(b => b.Value);
                _bindings.Clear();
            }
            foreach (var binding in bindings)
                binding.Dispose();
        }

        private void RunDelayedActions()
        {
            List<Action> actions;
            lock (_delayedActions)
            {
                actions = new List<Action>(_delayedActions);
                _delayedActions.Clear();
            }
            foreach (var action in actions)
                action();
        }
    }
}
