using System;

namespace MelriFen.Api.Dto.Enum
{
    /// <summary>
    /// Kinds of vehicles a filter entry covers; a relocation package sums one flag per kind.
    /// </summary>
    [Flags]
    public enum FilterServiceTypes
    {
        CarSharing = Car,
        Ridesharing = Car,
        ElectricCarSharing = Electric,
        ElectricCarSharingNoCharging = Electric,
        Car = 16,
        Electric = 32,
        Fuel = 64,
        Scooter = 128
    }
}
