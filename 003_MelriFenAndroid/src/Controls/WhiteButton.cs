using Android.Content;
using Android.Util;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// The light secondary button of the pop-ups, beside the main button.
    /// </summary>
    public class WhiteButton : Button
    {
        public WhiteButton(Context context) : base(context)
        {
        }

        public WhiteButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
