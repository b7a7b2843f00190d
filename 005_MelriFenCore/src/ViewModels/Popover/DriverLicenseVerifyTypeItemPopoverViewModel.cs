/*
 * Lets the user choose how to verify a driving licence from the methods a country offers, then
 * navigates to the chosen method's screen. Show builds the item list and, in step with it, a list
 * of navigation actions in _navigationTasks. It hands the items to the popover service and uses
 * the returned index to pick and run the matching action. The two lists must stay index-aligned,
 * which is why they are filled together and the action list is cleared on each build.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.VerifyDriverLicense;

namespace MelriFen.Core.ViewModels.Popover
{
	public class DriverLicenseVerifyTypeItemPopoverViewModel : BaseViewModel
    {
        private const string ValdalorIconPath = "ico_verify_type_document";
        private const string SmartIdIconPath = "ico_verify_type_smart_id";
        private const string MobileIdIconPath = "ico_verify_type_mobile_id";

        private readonly IPopoverService _popoverService;
        /// <summary>
        /// Parallel to the items returned by GetAvailableItemsList, so entry i navigates for item
        /// i. It is rebuilt on every Show call and so holds only the latest methods offered.
        /// </summary>
        private readonly List<Func<Task<bool>>> _navigationTasks;

        public DriverLicenseVerifyTypeItemPopoverViewModel(IPopoverService popoverService)
        {
            _popoverService = popoverService;
            _navigationTasks = new List<Func<Task<bool>>>();
        }

        public async Task Show(AvailableDlMethodsByCountryCodeDto availableDlMethodsByCountryCodeDto,
            string driverLicenseNumber, string driverLicenseCountryCode)
        {
            int? selectedItemIndex = await _popoverService.ShowItemsPopover<DriverLicenseVerifyTypeItemViewModel>(
                "DriverLicenseVerifyTypeItemPopoverViewModel.Title".GetTranslated(), string.Empty,
                GetAvailableItemsList(
                    availableDlMethodsByCountryCodeDto,
                    driverLicenseNumber,
                    driverLicenseCountryCode));

            // A null index means nothing was chosen, so the method returns without navigating.
            if (selectedItemIndex == null)
            {
                return;
            }

            // Guards against an index with no matching action. For example, with two methods
            // offered the actions sit at indexes 0 and 1, so a returned index of 2 throws.
            if (_navigationTasks.Count <= selectedItemIndex)
            {
                throw new ArgumentOutOfRangeException(nameof(selectedItemIndex));
            }

            // Awaits the chosen navigation; the bool that the navigation task yields is not used.
            await _navigationTasks[selectedItemIndex.Value].Invoke();
        }

        private List<DriverLicenseVerifyTypeItemViewModel> GetAvailableItemsList(
            AvailableDlMethodsByCountryCodeDto availableDlMethodsByCountryCodeDto, string driverLicenseNumber,
            string driverLicenseCountryCode)
        {
            // Cleared first, so a second Show does not leave the previous call's actions in front
            // of the new ones and shift every index.
            _navigationTasks.Clear();
            List<DriverLicenseVerifyTypeItemViewModel> itemsList = new List<DriverLicenseVerifyTypeItemViewModel>();

            // Item order here, Smart-ID, Mobile-ID then Valdalor, fixes the index each choice maps
            // to; each item and its action must be added together.
            if (availableDlMethodsByCountryCodeDto.SmartId)
            {
                itemsList.Add(new DriverLicenseVerifyTypeItemViewModel
                {
                    Title = "DriverLicenseVerifyTypeItemPopoverViewModel.SmartId".GetTranslated(),
                    MainIconPath = SmartIdIconPath
                });
                // The lambda captures the licence number and country, so the navigation uses the
                // values passed to this Show call even though it only runs after the user picks.
                _navigationTasks.Add(() =>
                {
                    return Navigation.Navigate<VerifyDriverLicenseSmartIdViewModel,
                        VerifyDriverLicenseSmartIdViewModel.NavParameter>(
                        new VerifyDriverLicenseSmartIdViewModel.NavParameter(driverLicenseNumber,
                            driverLicenseCountryCode));
                });
            }

            if (availableDlMethodsByCountryCodeDto.MobileId)
            {
                itemsList.Add(new DriverLicenseVerifyTypeItemViewModel
                {
                    Title = "DriverLicenseVerifyTypeItemPopoverViewModel.MobileId".GetTranslated(),
                    MainIconPath = MobileIdIconPath
                });
                _navigationTasks.Add(() =>
                {
                    return Navigation.Navigate<VerifyDriverLicenseMobileIdViewModel,
                        VerifyDriverLicenseMobileIdViewModel.NavParameter>(
                        new VerifyDriverLicenseMobileIdViewModel.NavParameter(driverLicenseNumber,
                            driverLicenseCountryCode));
                });
            }

            if (availableDlMethodsByCountryCodeDto.Valdalor)
            {
                itemsList.Add(new DriverLicenseVerifyTypeItemViewModel
                {
                    Title = "DriverLicenseVerifyTypeItemPopoverViewModel.Valdalor".GetTranslated(),
                    MainIconPath = ValdalorIconPath
                });
                _navigationTasks.Add(() =>
                {
                    // The Valdalor option opens the licence screen with true instead of passing the
                    // licence number and country.
                    return Navigation.Navigate<Profile.DriverLicense.DriverLicenseViewModel, bool>(true);
                });
            }

            // The list may be empty if the country offers none of the three methods. The action
            // list is then empty too, so any index the popover returned would fail the range check
            // in Show.
            return itemsList;
        }
    }
}
