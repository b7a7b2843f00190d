namespace MelriFen.Core.ViewModels.Profile.TripHistory.Items
{
    /// <summary>
    /// Any row of the trip history list: a section header or a trip.
    /// </summary>
    public interface ITripHistoryItemViewModel
    {
    }
}
