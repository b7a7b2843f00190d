/*
 * Where a pricing breakdown appears; FinesAndDamages is pinned to 3.
 */
namespace MelriFen.Core.Enum
{
    public enum PricingBreakdownLocation
    {
        Details,
        PackageList,
        Custom,
        FinesAndDamages = 3,
    }
}
