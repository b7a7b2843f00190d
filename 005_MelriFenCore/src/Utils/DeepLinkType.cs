/*
 * Deep link kinds with explicit values, so reordering the lines keeps each number; None is 0 and
 * the default.
 */
namespace MelriFen.Core.Utils
{
    public enum DeepLinkType
    {
        None = 0,
        AddCreditCard = 1,
        AddDriverLicense = 2,
        SelectAsset = 3,
        SetActiveFilter = 4,
        ResetPasscode = 5,
        OpenSubscriptions = 6,
        OpenMarketingOffers = 7
    }
}
