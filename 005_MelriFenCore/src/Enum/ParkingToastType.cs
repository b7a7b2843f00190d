/*
 * Kinds of parking toast: fee, discount or no parking allowed.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum ParkingToastType
    {
        Fee,
        Discount,
        NoParking
    }
}
