/*
 * Paired X and Y ground-anchor constants for each asset marker variant: small, default, detailed
 * and selected, most with a discount form. Because they are const, their values are compiled into
 * the code that uses them, so changing one means rebuilding that code.
 */
namespace MelriFen.Core.Utils
{
    public static class MapControllerDimensions
    {
        public const float SmallAssetMarkerGroundAnchorX = 0.5f;
        public const float SmallAssetMarkerGroundAnchorY = 0.5f;
        public const float DefaultAssetMarkerGroundAnchorX = 0.5f;
        public const float DefaultAssetMarkerGroundAnchorY = 0.5f;
        /// <summary>
        /// In each group the discount form uses different anchors from the plain form, for example
        /// 0.6 here against 0.5 for the default marker.
        /// </summary>
        public const float DefaultDiscountAssetMarkerGroundAnchorX = 0.6f;
        public const float DefaultDiscountAssetMarkerGroundAnchorY = 0.6f;
        public const float DetailedAssetMarkerGroundAnchorX = 0.13f;
        public const float DetailedAssetMarkerGroundAnchorY = 0.5f;
        public const float DetailedDiscountAssetMarkerGroundAnchorX = 0.19f;
        public const float DetailedDiscountAssetMarkerGroundAnchorY = 0.6f;
        public const float SelectedAssetMarkerGroundAnchorX = 0.17f;
        public const float SelectedAssetMarkerGroundAnchorY = 1.2f;
        public const float SelectedDiscountAssetMarkerGroundAnchorX = 0.216f;
        public const float SelectedDiscountAssetMarkerGroundAnchorY = 1.2f;
        public const float SelectedAssetNoDetailsMarkerGroundAnchorX = 0.5f;
        public const float SelectedAssetNoDetailsMarkerGroundAnchorY = 1.0f;
    }
}
