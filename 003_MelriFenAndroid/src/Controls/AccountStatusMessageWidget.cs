using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// Banner over the map telling what the account still lacks; the map opens the account wizard
    /// on a tap. It fades in and out; the action passed to Show runs once it is fully shown.
    /// </summary>
    public class AccountStatusMessageWidget : FrameLayout
    {
        private const int AnimationDuration = 300;

        private TextView _message;

        public AccountStatusMessageWidget(Context context) : base(context)
        {
            Initialize(context);
        }

        public AccountStatusMessageWidget(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public void SetMessage(string message)
        {
            _message.Text = message;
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
            var view = Inflate(context, Resource.Layout.AccountStatusMessageWidget, this);
            _message = view.FindViewById<TextView>(Resource.Id.message);
            Visibility = ViewStates.Gone;
        }
    }
}
