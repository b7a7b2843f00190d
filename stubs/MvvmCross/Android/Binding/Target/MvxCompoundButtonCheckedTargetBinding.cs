// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): a compound button's Checked.
using Android.Widget;
using MvvmCross.Binding;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    /// <summary>
    /// Two-way by default: a check or uncheck goes back to the source.
    /// </summary>
    public class MvxCompoundButtonCheckedTargetBinding : MvxAndroidTargetBinding<CompoundButton, bool>
    {
        private bool _subscribed;

        public MvxCompoundButtonCheckedTargetBinding(CompoundButton view) : base(view)
        {
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void SetValueImpl(CompoundButton view, bool value)
        {
            if (view.Checked != value)
                view.Checked = value;
        }

        public override void SubscribeToEvents()
        {
            if (_subscribed || View == null)
                return;
            View.CheckedChange += OnCheckedChange;
            _subscribed = true;
        }

        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e) => FireValueChanged(e.IsChecked);

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed && View != null)
            {
                View.CheckedChange -= OnCheckedChange;
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }
}
