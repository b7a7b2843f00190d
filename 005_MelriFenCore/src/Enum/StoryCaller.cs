/*
 * Identifies where a story was opened from, such as drawers, the map or welcome.
 */
using System;

namespace MelriFen.Core.Enum
{
    public enum StoryCaller
    {
        NearbyDrawer,
        AssetDrawer,
        AssetDrawerHelp,
        PaymentsHelp,
        ReservationDrawer,
        ReservationDrawerHelp,
        Map,
        ParkingZoneChangedToast,
        Welcome
    }
}
