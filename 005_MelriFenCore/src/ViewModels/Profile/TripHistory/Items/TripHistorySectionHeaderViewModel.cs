/*
 * Section heading row for the trip history list, holding a settable title and first-section flag.
 */
namespace MelriFen.Core.ViewModels.Profile.TripHistory.Items
{
    public class TripHistorySectionHeaderViewModel : ITripHistoryItemViewModel
    {
        public TripHistorySectionHeaderViewModel()
        {
        }

        public string Title { get; set; }

        public bool IsFirstSection { get; set; }
    }
}
