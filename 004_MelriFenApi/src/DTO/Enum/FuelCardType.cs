/*
 * Fuel card providers, implicitly numbered 0 to 4, then Customer at 5.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum FuelCardType
    {
        CircleK,
        FUNN,
        Orlen,
        Elinta,
        Ignitis,
        Customer = 5,
    }
}
