// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): a view's Click bound to a command.
using System;
using System.Windows.Input;
using Android.Views;
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    /// <summary>
    /// A click runs the command (with no parameter) when it can execute; the view is enabled
    /// while the command can execute.
    /// </summary>
    public class MvxViewClickBinding : MvxTargetBinding
    {
        private ICommand _command;

        public MvxViewClickBinding(View view) : base(view)
        {
            view.Click += OnClick;
        }

        protected View View => Target as View;

        public override Type TargetValueType => typeof(ICommand);

        public override void SetValue(object value)
        {
            if (_command != null)
                _command.CanExecuteChanged -= OnCanExecuteChanged;
            _command = value as ICommand;
            if (_command != null)
                _command.CanExecuteChanged += OnCanExecuteChanged;
            RefreshEnabledState();
        }

        private void OnClick(object sender, EventArgs e)
        {
            var command = _command;
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }

        private void OnCanExecuteChanged(object sender, EventArgs e) => View?.Post(RefreshEnabledState);

        private void RefreshEnabledState()
        {
            var view = View;
            if (view != null)
                view.Enabled = _command?.CanExecute(null) ?? false;
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (View != null)
                    View.Click -= OnClick;
                if (_command != null)
                    _command.CanExecuteChanged -= OnCanExecuteChanged;
                _command = null;
            }
            base.Dispose(isDisposing);
        }
    }
}
