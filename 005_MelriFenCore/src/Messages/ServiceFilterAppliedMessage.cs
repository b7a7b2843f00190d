/*
 * Carries the active service filters and their chip view models as two separate lists.
 */
using System.Collections.Generic;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;

namespace MelriFen.Core.Messages
{
    public class ServiceFilterAppliedMessage: BaseMessage
    {
        public ServiceFilterAppliedMessage(object sender, List<ServiceFilterItemViewModel> activeServiceFilters, List<ServiceFilterChipsViewModel> activeFilterChips) : base(sender)
        {
            // The constructor's first list goes to ActiveFilterServices and the second to
            // ActiveFilterChips; both references are stored without copying and stay settable by
            // receivers.
            ActiveFilterServices = activeServiceFilters;
            ActiveFilterChips = activeFilterChips;
        }

        public List<ServiceFilterChipsViewModel> ActiveFilterChips { get; set; }
        public List<ServiceFilterItemViewModel> ActiveFilterServices { get; set; }
    }
}
