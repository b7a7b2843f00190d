/*
 * Filter chips. Discount and LowLoad alias Discounted (2), New aliases NewArrivals (0), and 7 is
 * unused.
 */
namespace MelriFen.Api.Dto.Enum
{
    public enum ServiceFilterChip
    {
        NewArrivals = 0,
        FullTank = 1,
        Discounted = 2,
        Cargo = 3,
        NonCargo = 4,
        Electric = 5,
        Discount = Discounted,
        Fuel = 6,
        LowLoad = Discounted,
        New = NewArrivals,
        Scooters = 8,
    }
}
