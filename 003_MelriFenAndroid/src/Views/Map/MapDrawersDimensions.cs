/*
 * Holds fixed layout numbers for the map drawers as constants and static read-only fields, with no
 * logic of its own. In the nearby sheet, NearbyDiscountOffset and NoGpsDrawerOffset are added to
 * the half-expanded height before it is converted from dp to pixels, so they act as dp values
 * there.
 */
using Android.Content;
using MelriFen.Android.Utils;

namespace MelriFen.Android.Views.Map
{
    public static class MapDrawersDimensions
    {
        public const float NearbyPeekHeight = 164f;
        public const float NearbyHalfExpandedHeight = 225f;
        /// <summary>
        /// Example: a half-expanded height of 225 becomes 251 when the discount text shows, and 381
        /// when a no-GPS or no-assets button is also visible.
        /// </summary>
        public const int NearbyDiscountOffset = 26;
        public const int NoGpsDrawerOffset = 130;

        public const int AssetCollapsedHeight = 276;
        public const int RadarCollapsedHeight = 344;

        public const float AssetImageMinHeight = 88;
        public const float AssetImageMinWidth = 126;
        public const float AssetImageMaxHeight = 160;
        public const float AssetImageMaxWidth = 229;
        public static readonly float AssetImageCollapsedTop = 4;
        public static readonly float AssetImageExpandedTop = 8;
        public static readonly float AssetImageTrailing = 16;

        public static readonly float AssetFullNameMargin = 20;
        public static readonly float AssetFullNameCollapsedTop = 2;
        public static readonly float AssetFullNameExpandedTop = 174;
        public static readonly float AssetFullNameCollapsedRight = 150;

        public static readonly float AssetLicensePlateCollapsedTop = 30;
        public static readonly float AssetLicensePlateExpandedTop = 202;
        public const float VignetteSpacing = 48;
        public const float FuelGearboxSpacing = 60;

        public static readonly float MapButtonsSideMargin = 14;
        public static readonly float LocationButtonBotton = 16f;
    }
}
