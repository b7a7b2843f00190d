namespace MelriFen.Core.Resources.Localization
{
    /// <summary>
    /// Localization keys the asset drawer binds by name (ToFlyLocalizationId(nameof(...))); the text
    /// itself is looked up under the view model's type name, e.g. "AssetDrawerViewModel.Vignette".
    /// </summary>
    public static class ResourcesBase
    {
        public const string Vignette = nameof(Vignette);
        public const string AddressLabel = nameof(AddressLabel);
        public const string HelpTitle = nameof(HelpTitle);
        public const string FaqTitle = nameof(FaqTitle);
        public const string FaqDescription = nameof(FaqDescription);
        public const string BestPrice = nameof(BestPrice);
        public const string PackageItemTitle = nameof(PackageItemTitle);
        public const string PackageItemSubtitle = nameof(PackageItemSubtitle);
    }
}
