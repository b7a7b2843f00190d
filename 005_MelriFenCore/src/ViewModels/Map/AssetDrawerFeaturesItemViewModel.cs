/*
 * Holds bindable row data for an asset drawer features list: a main icon, two labels, an inversion
 * flag, text colour, a clickable icon and a click command. The constructor presets a dark text
 * colour and a default clickable icon name, while IsClickableIconVisible stays false until set.
 */
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Map
{
    public class AssetDrawerFeaturesItemViewModel
    {
        #region Constructors

        public AssetDrawerFeaturesItemViewModel()
        {
            TextColorOverride = "#0A0A0A";
            ClickableIcon = "asset_item_right";
        }

        #endregion

        #region Properties

        public string MainIcon { get; set; }
        public string MainLabel { get; set; }
        public string SecondaryLabel { get; set; }
        public bool IsInverted { get; set; }
        public string TextColorOverride { get; set; }
        public string ClickableIcon { get; set; }
        public bool IsClickableIconVisible { get; set; }

        public IMvxCommand ItemClickCommand { get; set; }

        #endregion
    }
}
