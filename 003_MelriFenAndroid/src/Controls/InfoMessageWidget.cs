/*
 * Shows a message banner that slides down by animating its top margin, and slides it up out of
 * view when hidden. The layout is inflated into the view on construction, and its label receives
 * each message. Show and Hide each build their animator on first use, starting from the top margin
 * the view has at that moment. Both run the animation on the main thread. Show cancels a running
 * hide first, because ending the hide would make the view Gone.
 */
using Android.Animation;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Utils;
using Xamarin.Essentials;

namespace MelriFen.Android.Controls
{
    public class InfoMessageWidget : ConstraintLayout
    {
        /// <summary>
        /// Value is in dp and is converted to pixels before it is used as the resting top margin.
        /// </summary>
        private const int MarginTop = 24;
        private TextView _label;
        private ValueAnimator _showAnimator;
        private ValueAnimator _hideAnimator;

        public InfoMessageWidget(Context context) : base(context)
        {
            Initialize(context);
        }

        public InfoMessageWidget(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public InfoMessageWidget(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize(context);
        }

        public InfoMessageWidget(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize(context);
        }

        public void Show(string text)
        {
            if (_showAnimator == null)
            {
                // The start value is fixed when the animator is built, so every later Show replays
                // from the margin the view had on the first call.
                _showAnimator = CreateAnimation(DensityHelper.DpToPx(MarginTop, Context), 500);
            }

            // Posted to the main thread so Show may be called from background threads; the text
            // and visibility are set there as well.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Cancelling an Animator also fires its end listeners, which set Gone here.
                // Visibility is therefore restored only after the cancel.
                _hideAnimator?.Cancel();
                _label.Text = text;
                Visibility = ViewStates.Visible;
                _showAnimator.Start();
            });
        }

        public void Hide()
        {
            if (_hideAnimator == null)
            {
                // The target is -100 dp, above the top edge. The hide flag makes the view Gone
                // once the 350 ms run ends.
                _hideAnimator = CreateAnimation(DensityHelper.DpToPx(-100, Context), 350, hide: true);
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                _hideAnimator.Start();
            });
        }

        private void Initialize(Context context)
        {
            View view = View.Inflate(context, Resource.Layout.widgetInfoMessage, this);

            _label = view.FindViewById<TextView>(Resource.Id.label);
        }

        private ValueAnimator CreateAnimation(int destinationTopMargin, int duration, bool hide = false)
        {
            // Needs margin layout params already assigned by a parent layout, so Show or Hide must
            // come after the view is placed in one.
            var layoutParams = (MarginLayoutParams)LayoutParameters;
            ValueAnimator animation = ValueAnimator.OfInt(layoutParams.TopMargin, destinationTopMargin);
            animation.Update += (object obj, ValueAnimator.AnimatorUpdateEventArgs args) =>
            {
                // Each frame writes into the same params object, and RequestLayout makes the
                // parent move the view.
                layoutParams.TopMargin = (int)args.Animation.AnimatedValue;
                RequestLayout();
            };

            if (hide)
            {
                animation.AnimationEnd += (_, __) =>
                {
                    Visibility = ViewStates.Gone;
                };
            }

            animation.SetDuration(duration);

            return animation;
        }
    }
}
