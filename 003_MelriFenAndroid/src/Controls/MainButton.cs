using Android.Content;
using Android.Util;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// The app's main action button. While its work runs (IsRunning) it takes no taps, so the
    /// same action cannot start twice.
    /// </summary>
    public class MainButton : Button
    {
        private bool _isRunning;

        public MainButton(Context context) : base(context)
        {
        }

        public MainButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool IsRunning
        {
            get => _isRunning;
            set
            {
                if (_isRunning == value)
                {
                    return;
                }

                _isRunning = value;
                Clickable = !value;
            }
        }
    }
}
