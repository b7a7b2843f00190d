// Stand-in for MvvmCross's Android platform (package MvvmCross.DroidX.AppCompat): an AppCompat search view's query.
using System;
using AndroidX.AppCompat.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Platforms.Android.Binding.Target
{
    /// <summary>
    /// Two-way by default: the source's text becomes the query (not submitted), and each change
    /// of the query text goes back to the source. A target that is no search view is left alone.
    /// </summary>
    public class MvxAppCompatSearchViewQueryTextTargetBinding : MvxConvertingTargetBinding
    {
        private bool _subscribed;

        public MvxAppCompatSearchViewQueryTextTargetBinding(object target) : base(target)
        {
        }

        protected SearchView View => Target as SearchView;

        public override Type TargetValueType => typeof(string);

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        protected override void SetValueImpl(object target, object value)
        {
            var text = (string)value ?? string.Empty;
            if (target is SearchView view && view.Query != text)
                view.SetQuery(text, false);
        }

        public override void SubscribeToEvents()
        {
            if (_subscribed || View == null)
                return;
            View.QueryTextChange += OnQueryTextChange;
            _subscribed = true;
        }

        private void OnQueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e) => FireValueChanged(e.NewText);

        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && _subscribed && View != null)
            {
                View.QueryTextChange -= OnQueryTextChange;
                _subscribed = false;
            }
            base.Dispose(isDisposing);
        }
    }
}
