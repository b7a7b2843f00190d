/*
 * Holds one map marker bitmap per marker look, as plain settable properties with no logic of their
 * own.
 */
using Android.Gms.Maps.Model;

namespace MelriFen.Android.Utils
{
    public class AssetMarkerIcons
    {
        public BitmapDescriptor Default { get; set; }
        public BitmapDescriptor Selected { get; set; }
        public BitmapDescriptor SelectedDiscount { get; set; }
        public BitmapDescriptor Small { get; set; }
        public BitmapDescriptor Discount { get; set; }
        public BitmapDescriptor Detailed { get; set; }
    }
}
