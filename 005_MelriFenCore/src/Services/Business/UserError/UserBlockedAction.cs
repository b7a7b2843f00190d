/*
 * Builds the information screen for a blocked user. It fetches the blocking reason from the
 * profile API only when the profile is marked blocked, and falls back to translated default texts
 * when the reason or the unblock date is missing.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Extensions;
using MvvmCross.Navigation;

namespace MelriFen.Core.Services.Business.UserError
{
    public class UserBlockedAction : BaseAction
    {
        private readonly IUserProfileApi _profileApi;

        public UserBlockedAction(IMvxNavigationService navigation, IUserProfileApi profileApi) : base(navigation)
        {
            _profileApi = profileApi;
        }

        public override async Task<Action> CreateAction(ProfileDataDto profile)
        {
            Action navAction = null;
            if (profile.UserBlocked)
            {
                var (title, message) = await GetBlockedUserInfo();
                navAction = GetNavigationAction(title, message, null, null, "img_info_blocked");
            }
            return navAction;
        }

        private async Task<(string, string)> GetBlockedUserInfo()
        {
            // An exception from this call is not caught here and reaches the caller of
            // CreateAction.
            var responseDescription = await _profileApi.GetBlockingReasonDescription();
            var description = responseDescription.Result;

            // With an unblock date, the header is the translated format string filled with that
            // date in long format; a null description or a null date gives the plain header.
            string header = (description?.UnblockDateTime != null)
                ? string.Format("InformationViewModel.BlockedUserHeaderWithDate".GetTranslated(), description.UnblockDateTime.GetValueOrDefault().MakeLongFormat())
                : "InformationViewModel.BlockedUserHeader".GetTranslated();

            string message = description?.Description ??
                             "InformationViewModel.BlockedUserDescription".GetTranslated();
            return (header,message);
        }
    }
}
