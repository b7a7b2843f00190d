using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// Error banner over the map: shows the text, and a tap runs the action given with it. It fades
    /// in and out; the action passed to Show runs once it is fully shown.
    /// </summary>
    public class ErrorMessageWidget : FrameLayout
    {
        private const int AnimationDuration = 300;

        private TextView _label;
        private Action _clickAction;

        public ErrorMessageWidget(Context context) : base(context)
        {
            Initialize(context);
        }

        public ErrorMessageWidget(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public void SetContent(string text, Action clickAction)
        {
            _label.Text = text;
            _clickAction = clickAction;
        }

        public void Show(Action shown)
        {
            Visibility = ViewStates.Visible;
            Alpha = 0f;
            Animate().Alpha(1f).SetDuration(AnimationDuration).WithEndAction(new Java.Lang.Runnable(() => shown?.Invoke()));
        }

        public void Hide()
        {
            Animate().Alpha(0f).SetDuration(AnimationDuration).WithEndAction(new Java.Lang.Runnable(() => Visibility = ViewStates.Gone));
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.ErrorMessageWidget, this);
            _label = view.FindViewById<TextView>(Resource.Id.label);
            Visibility = ViewStates.Gone;
            Click += (_, __) => _clickAction?.Invoke();
        }
    }
}
