/*
 * Shows a full-width connectivity banner driven only by its Visibility. Setting it Visible slides
 * in a red offline message. Any other value slides the banner out, swaps to a green online
 * message, shows that for three seconds and slides it out again. All three translate animations
 * travel the status bar height plus 30. Visibility requests made while that sequence runs are
 * held, and the latest one is applied when the sequence ends.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System.Threading.Tasks;
using MelriFen.Core.Extensions;

namespace MelriFen.Android.Controls
{
    public class NetworkStatus : LinearLayout
    {
        private TranslateAnimation _slideInAnimation;
        private TranslateAnimation _slideOutStartAnimation;
        private TranslateAnimation _slideOutEndAnimation;
        private TextView _textView;
        /// <summary>
        /// True from the start of a hide until the online message has slid out; the setter only
        /// records requests while it is set.
        /// </summary>
        private bool _inProgress;

        /// <summary>
        /// Latest visibility requested during the sequence. Later requests overwrite earlier ones,
        /// and null means nothing is pending.
        /// </summary>
        private ViewStates? _visibilityChanged;

        public NetworkStatus(Context context) : base(context)
        {
            Initialize();
            // Only the code-built banner sets its own 30 dp height; the XML constructor keeps the
            // params it is given.
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, Utils.DensityHelper.DpToPx(30, context));
        }

        public NetworkStatus(Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        private void Initialize()
        {
            int statusBarHeight = GetStatusBarHeight();

            // Offsets are in pixels. With a 24 px status bar the banner moves from -54 to 0, and
            // FillAfter holds it there.
            _slideInAnimation = new TranslateAnimation(0, 0, -(statusBarHeight + 30), 0)
            {
                Duration = 500,
                FillAfter = true
            };

            _slideOutStartAnimation = new TranslateAnimation(0, 0, 0, -(statusBarHeight + 30))
            {
                Duration = 500,
                FillAfter = true
            };
            // Only this first slide-out leads into the online message. The final, otherwise
            // identical slide-out has no handler, so the sequence does not loop.
            _slideOutStartAnimation.AnimationEnd += SlideOutAnimation_AnimationEnd;

            _slideOutEndAnimation = new TranslateAnimation(0, 0, 0, -(statusBarHeight + 30))
            {
                Duration = 500,
                FillAfter = true
            };

            SetGravity(GravityFlags.Center);
            SetBackgroundColor(Color.ParseColor("#D73D0F"));

            _textView = new TextView(Context)
            {
                LayoutParameters = new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent),
                Text = LanguageExtensions.GetTranslated("SystemMessageNoInternet"),
                Gravity = GravityFlags.Center
            };
            _textView.TextSize = 14;
            _textView.SetTextColor(Color.White);
            AddView(_textView);
        }

        public int GetStatusBarHeight()
        {
            int result = 0;
            // When the lookup finds nothing, it returns 0 and the height stays 0.
            int resourceId = Resources.GetIdentifier("status_bar_height", "dimen", "android");
            if (resourceId > 0)
            {
                result = Resources.GetDimensionPixelSize(resourceId);
            }
            return result;
        }

        /// <summary>
        /// Runs when the first slide-out ends and keeps _inProgress set through the pause.
        /// </summary>
        private async void SlideOutAnimation_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            SetBackgroundColor(Color.ParseColor("#09BC54"));
            _textView.Text = LanguageExtensions.GetTranslated("SystemMessageOkInternet");
            StartAnimation(_slideInAnimation);

            await Task.Delay(3000);

            StartAnimation(_slideOutEndAnimation);
            _inProgress = false;
            // A request deferred during the pause goes back through the setter. For example,
            // Visible after a new drop brings the red banner back.
            if (_visibilityChanged != null && _visibilityChanged != Visibility)
            {
                Visibility = _visibilityChanged.Value;
                _visibilityChanged = null;
            }
        }

        public override ViewStates Visibility
        {
            get { return base.Visibility; }
            set
            {
                // Recording instead of acting keeps a quick reconnect and disconnect from cutting
                // the animations short.
                if (_inProgress)
                {
                    _visibilityChanged = value;
                    return;
                }

                // Assigning the current state again starts no animation.
                if (base.Visibility != value)
                {
                    if (value == ViewStates.Visible)
                    {
                        SetBackgroundColor(Color.ParseColor("#D73D0F"));
                        _textView.Text = LanguageExtensions.GetTranslated("SystemMessageNoInternet");
                        base.Visibility = value;

                        StartAnimation(_slideInAnimation);
                    }
                    else
                    {
                        // Set before the slide-out starts, so any request that arrives during it
                        // is deferred.
                        _inProgress = true;
                        StartAnimation(_slideOutStartAnimation);
                        base.Visibility = value;
                    }
                }
            }
        }
    }
}
