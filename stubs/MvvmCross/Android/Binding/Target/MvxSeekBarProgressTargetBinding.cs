// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): a seek bar's Progress.
using Android.Widget;
using MvvmCross.Binding;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    /// <summary>
    /// Two-way by default: a progress the user drags to goes back to the source.
    /// </summary>
    public class MvxSeekBarProgressTargetBinding : MvxAndroidTargetBinding<SeekBar, int>
    {
        private bool _subscribed;

        public MvxSeekBarProgressTargetBinding(SeekBar view) : base(view)
        {
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void SetValueImpl(SeekBar view, int value) => view.Progress = value;

        public override void SubscribeToEvents()
        {
            if (_subscribed || View == null)
                return;
            View.ProgressChanged += OnProgressChanged;
            _subscribed = true;
        }

        private void OnProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            if (e.FromUser)
                FireValueChanged(e.Progress);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed && View != null)
            {
                View.ProgressChanged -= OnProgressChanged;
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }
}
