/*
 * Builds an information screen with no button for a company account that is in debt, so the user
 * can only leave it with the close button or back.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Notification;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross.Navigation;

namespace MelriFen.Core.Services.Business.UserError
{
    public class CompanyInDebtAction : BaseAction
    {

        public CompanyInDebtAction(IMvxNavigationService navigation) : base(navigation)
        {
        }

        public override Task<Action> CreateAction(ProfileDataDto profile)
        {
            Action navAction = null;
            // Both flags are required; an in-debt private user matches UserInDebtAction instead,
            // whose IsCompany check is the inverse.
            if (profile.IsCompany && profile.IsInDebt)
            {
                navAction = GetNavigationAction(
                    "InformationViewModel.CompanyInDebtHeader".GetTranslated(),
                    "InformationViewModel.CompanyInDebtDescription".GetTranslated(),
                    null,
                    null,
                    "img_info_pay"
                );
            }

            return Task.FromResult(navAction);
        }
    }
}
