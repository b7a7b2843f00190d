/*
 * Story topics, from radar and trips to refuelling and account activation.
 */
using System;
namespace MelriFen.Core.Enum
{
    public enum StoryType
    {
        Radar,
        StartTrip,
        ParkingZones,
        CostAndFees,
        Refuel,
        RefuelElectric,
        AccountActivation
    }
}
