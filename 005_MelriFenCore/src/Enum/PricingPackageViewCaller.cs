/*
 * Identifies what opened the pricing package view; values run 0 to 7, and the last three are
 * pinned explicitly.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum PricingPackageViewCaller
    {
        AssetDrawerViewModel,
        AssetDrawerViewModelRelocation,
        ReservationDrawerViewModel,
        ReservationDrawerViewModelInUse,
        ReservationDrawerViewModelExtended,
        PricingPackageViewModel = 5,
        RelocationPackageViewModel = 6,
        TopMenu = 7,
    }
}
