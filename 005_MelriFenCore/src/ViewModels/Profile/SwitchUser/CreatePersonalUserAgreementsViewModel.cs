/*
 * Loads the public agreements for creating a personal user and shows each as a row that opens its
 * link, then moves to the email step when Continue runs. Initialize starts the fetch without
 * awaiting it, so the view can first appear with IsLoading true and an empty list. The fetch
 * refills the same Agreements list in place. A failed or empty result is reported through the
 * notification service and logged.
 */
using System.Threading.Tasks;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MvvmCross.Commands;
using System.Collections.Generic;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Utils;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Core.ViewModels.Profile.SwitchUser
{
    public class CreatePersonalUserAgreementsViewModel : BaseViewModel
    {
        private readonly IUserProfileService _userProfileService;
        private List<AboutUsItemViewModel> _agreements;
        private bool _isLoading;
        
        public CreatePersonalUserAgreementsViewModel(IUserProfileService userProfileService)
        {
            _userProfileService = userProfileService;
            Agreements = new List<AboutUsItemViewModel>();
            ContinueCommand = new AsyncCommand(ContinueCommandBehavior);
        }

        public override bool IsRoot => true;

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public List<AboutUsItemViewModel> Agreements
        {
            get => _agreements;
            set => SetProperty(ref _agreements, value);
        }

        public AsyncCommand ContinueCommand { get; set; }

        /// <summary>
        /// Base initialization goes ahead without waiting for the agreements to arrive.
        /// </summary>
        public override Task Initialize()
        {
            FetchAgreements();
            return base.Initialize();
        }

        private async Task ContinueCommandBehavior()
        {
            await Navigation.Navigate<CreatePersonalUserEmailViewModel>();
        }
        
        /// <summary>
        /// Agreements is changed in place rather than replaced, so SetProperty never fires. The
        /// explicit RaisePropertyChanged calls after Clear and after the adds are what make bound
        /// views redraw.
        /// </summary>
        private async Task FetchAgreements()
        {
            IsLoading = true;
            Agreements.Clear();
            await RaisePropertyChanged(nameof(Agreements));

            var apiResult = await _userProfileService.GetPublicAgreements();
            if (apiResult.Success && apiResult.Result?.Count > 0)
            {
                // Each row's command captures its own item, so tapping it opens that agreement's
                // Url with the system launcher.
                foreach (var item in apiResult.Result)
                    Agreements.Add(new AboutUsItemViewModel(GetAgreementTitle(item.AgreementType), new MvxAsyncCommand(async () => await Launcher.OpenAsync(item.Url))));
            }
            else if (apiResult.Success && (apiResult.Result?.Count is 0 or null) && _userProfileService.ProfileData.NeedToConfirmRules)
            {
                // Reached on success with no rows while the profile still needs the rules
                // confirmed. A successful empty result when no confirmation is needed goes to the
                // last branch instead.
                await CommonService.NotificationService.UnknownErrorAsync();

                Logger.Error("No agreements returned when need to confirm rules is true");
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(apiResult);

                Logger.Error(apiResult.Message);
            }
            
            IsLoading = false;
            await RaisePropertyChanged(nameof(Agreements));
        }

        /// <summary>
        /// Only Privacy gets the privacy label; every other agreement type is titled as terms.
        /// </summary>
        private string GetAgreementTitle(AgreementType type)
        {
            if (type == AgreementType.Privacy)
                return "AboutUsViewModel.Privacy".GetTranslated();
            
            return "AboutUsViewModel.Tnc".GetTranslated();
        }
    }
}
