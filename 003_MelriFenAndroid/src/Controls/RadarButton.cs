using Android.Content;
using Android.Util;

namespace MelriFen.Android.Controls
{
    /// <summary>
    /// The radar button; it shows as selected while the radar is running.
    /// </summary>
    public class RadarButton : Button
    {
        public RadarButton(Context context) : base(context)
        {
        }

        public RadarButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool IsRadarActive
        {
            get => Selected;
            set => Selected = value;
        }
    }
}
