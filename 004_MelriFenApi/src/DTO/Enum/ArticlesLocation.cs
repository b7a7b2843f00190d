namespace MelriFen.Api.Dto.Enum
{
    public enum ArticlesLocation
    {
        // Summary:
        //     Rental started, selected a vehicle.
        SelectedCar = 0,
        //
        // Summary:
        //     Rental started, car reserved.
        ReservedCar = 1,
        //
        // Summary:
        //     Rental started, car unlocked.
        UnlockedCar = 2,
        //
        // Summary:
        //     Rental started, engine is on.
        ProgramOn = 3,
        //
        // Summary:
        //     No vehicle selected
        Wallet = 4,
        //
        // Summary:
        //     Welcome screen
        Welcome = 5,
        AdditionalPopover = 6,
        AssetDrawer = 7,
        Popover = 8,
    }
}
