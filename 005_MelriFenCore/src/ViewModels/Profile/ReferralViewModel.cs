/*
 * Backs the referral screen by reading the referral code and reward size from the user's profile
 * data on every access and formatting them with the current country's currency. One command
 * records a share event and opens the platform share sheet, with a link built from the country's
 * referral URL template. The other command shows a snackbar confirming a copy. Initialize records
 * that the screen was opened before the base initialization runs.
 */
using MvvmCross.Commands;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Snackbar;
using MelriFen.Core.ViewModels.Misc.Snackbar;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business;

namespace MelriFen.Core.ViewModels.Profile
{
    public class ReferralViewModel : BaseViewModel
    {
        private readonly IUserProfileService _userProfileService;
        private readonly ICountryManager _countryManager;
        private readonly ISnackbarService _snackbarService;

        public ReferralViewModel(IUserProfileService userProfileService, ICountryManager countryManager,
            ISnackbarService snackbarService)
        {
            _userProfileService = userProfileService;
            _countryManager = countryManager;
            _snackbarService = snackbarService;

            ShareCodeCommand = new AsyncCommand(ShareCodeCommandBehavior);
            ShowReferralCopiedToastCommand = new MvxCommand(ShowReferralCopiedToastCommandBehavior);
        }

        public string ReferralCode => _userProfileService.ProfileData?.ReferralCode;
        /// <summary>
        /// Without profile data the reward reads as zero, so the texts show "0.00".
        /// </summary>
        public decimal ReferralValueSize => _userProfileService.ProfileData?.ReferralValueSize ?? 0.0m;

        public string ReferralDescriptionText => string.Format("ReferralViewModel.ReferralsDescription".GetTranslated(),
            ReferralValueSize.ToString("N2"), _countryManager.CurrentCountryConfig.CurrencySymbol);

        public AsyncCommand ShareCodeCommand { get; }
        public IMvxCommand ShowReferralCopiedToastCommand { get; }

        public override Task Initialize()
        {
            EventTracker.ReferralOpened();
            return base.Initialize();
        }

        private async Task ShareCodeCommandBehavior()
        {
            EventTracker.ReferralShared();

            // ReferralUrl acts as a format string with the code as argument {0}. A null code is
            // inserted as empty text.
            var url = string.Format(_countryManager.CurrentCountryConfig.ReferralUrl, ReferralCode);

            // Share.RequestAsync hands the title, text and link to the operating system's share
            // dialog.
            await Share.RequestAsync(new ShareTextRequest
            {
                Title = "ReferralViewModel.DriveForFree".GetTranslated(),
                Text = string.Format("ReferralViewModel.ReferralsShareContent".GetTranslated(), ReferralCode,
                    ReferralValueSize.ToString("N2"), _countryManager.CurrentCountryConfig.CurrencySymbol),
                Uri = url
            });
        }

        private void ShowReferralCopiedToastCommandBehavior()
        {
            // Only shows the confirmation; this method does not write anything to the clipboard.
            _snackbarService.Show(new SnackbarViewModel
            {
                ContainerType = SnackbarContainerType.Referral,
                Message = "CopiedToClipboard".GetTranslated(),
                IconName = "ico_copy"
            });
        }
    }
}
