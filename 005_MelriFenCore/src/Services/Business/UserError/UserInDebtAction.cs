/*
 * Builds the information screen for a private user in debt. Its pay-now button opens a floating
 * popover for paying the whole debt.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross;
using MvvmCross.Navigation;

namespace MelriFen.Core.Services.Business.UserError
{
    public class UserInDebtAction : BaseAction
    {
        public UserInDebtAction(IMvxNavigationService navigation) : base(navigation)
        {
        }

        public override Task<Action> CreateAction(ProfileDataDto profile)
        {
            Action navAction = null;
            if (profile.IsInDebt && !profile.IsCompany)
            {
                // The lambda captures the profile and reads DebtAmount when the button is pressed,
                // not when the action is built.
                Func<Task<bool>> payNowAction = async () => await DisplayPayNow(profile.DebtAmount);

                navAction = GetNavigationAction(
                    title: "InformationViewModel.UserInDebtHeader".GetTranslated(),
                    description: "InformationViewModel.UserInDebtDescription".GetTranslated(),
                    buttonFunc: payNowAction,
                    buttonText: "InformationViewModel.PayNow".GetTranslated(),
                    mainIcon: "img_info_pay"
                );
            }

            return Task.FromResult(navAction);
        }
        
        /// <summary>
        /// Returns the popover's result, which per the base class closes the information screen
        /// when true. Any exception, including a failure to resolve the service or load the view
        /// model, is logged and yields false, so the screen stays open.
        /// </summary>
        private async Task<bool> DisplayPayNow(decimal debtAmount)
        {
            try
            {
                var popoverService = Mvx.IoCProvider.Resolve<IPopoverService>();
                var vm = ViewModelLoader.Load<PayAllDebtPopoverViewModel>();
                vm.SetDebtValue(debtAmount);
                return await popoverService.ShowFloatingStatefulPopover(vm);
            }
            catch (Exception e)
            {
                Logger.Error(e.Message);
            }

            return false;
        }
    }
}
