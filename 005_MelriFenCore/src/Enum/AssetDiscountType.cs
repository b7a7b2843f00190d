/*
 * Asset discount kinds; None is 4, so the zero default is Parking.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum AssetDiscountType
    {
        Parking,
        Refueling,
        IdleCar,
        Relocation,
        None,
        IdleOrParking
    }
}
