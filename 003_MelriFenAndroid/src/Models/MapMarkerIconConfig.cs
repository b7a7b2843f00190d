using Android.Graphics;

namespace MelriFen.Android.Models
{
    /// <summary>
    /// A map marker's bitmap with its anchor, each anchor value a fraction of the bitmap's width
    /// and height.
    /// </summary>
    public class MapMarkerIconConfig
    {
        public MapMarkerIconConfig(Bitmap icon, (float, float) anchorPoint)
        {
            Icon = icon;
            AnchorPoint = anchorPoint;
        }

        public Bitmap Icon { get; }

        public (float, float) AnchorPoint { get; }
    }
}
