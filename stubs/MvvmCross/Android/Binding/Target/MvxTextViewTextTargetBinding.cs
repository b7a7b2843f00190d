// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): a text view's Text.
using System;
using Android.Text;
using Android.Widget;
using MvvmCross.Binding;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    /// <summary>
    /// Sets the text when it differs (null shows as empty); on an edit text it is two-way by
    /// default, what is typed going back to the source.
    /// </summary>
    public class MvxTextViewTextTargetBinding : MvxAndroidTargetBinding<TextView, string>
    {
        private bool _subscribed;

        public MvxTextViewTextTargetBinding(TextView view) : base(view)
        {
        }

        public override MvxBindingMode DefaultMode => View is EditText ? MvxBindingMode.TwoWay : MvxBindingMode.OneWay;

        protected override void SetValueImpl(TextView view, string value)
        {
            value ??= string.Empty;
            if (view.Text != value)
                view.Text = value;
        }

        public override void SubscribeToEvents()
        {
            if (_subscribed || View == null)
                return;
            View.TextChanged += OnTextChanged;
            _subscribed = true;
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e) => FireValueChanged(View?.Text);

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed && View != null)
            {
                View.TextChanged -= OnTextChanged;
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }
}
