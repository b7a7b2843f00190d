/*
 * Two vehicle kinds, 0 and 1; the other three names are aliases.
 */
using System;

namespace MelriFen.Api.Dto.Enum
{
    public enum CarpoolVehicleTypeEnum
    {
        Personal,
        MelriFen,
        Car = Personal,
        CarShared = MelriFen,
        MelrifenCar = MelriFen,
    }
}
