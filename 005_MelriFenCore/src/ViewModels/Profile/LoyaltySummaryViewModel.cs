/*
 * Builds the loyalty summary shown on the profile. It takes the loyalty info from the user's
 * profile data, works out the reached and next level from the accumulated amount, and exposes
 * labels, a 0–1 progress value and a final-level flag that are recomputed on every read. Nothing
 * refreshes by itself: UpdateData copies the profile info, recalculates the two level fields, then
 * raises change notifications for each computed property. Many getters read those two level
 * fields.
 */
using MvvmCross.Commands;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using System;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Core.Services.Business;

namespace MelriFen.Core.ViewModels.Profile
{
    public class LoyaltySummaryViewModel : BaseViewModel
    {
        private readonly IUserProfileService _userProfileService;
        private readonly ICountryManager _countryManager;

        private LoyaltyProgramBasicInformationDto _loyaltyProgramBasicInformation;
        /// <summary>
        /// Written only by UpdateLoyaltyProgressLabels. Null means no threshold has been met yet,
        /// or there is no loyalty data.
        /// </summary>
        private LoyaltyProgramLevelDto _reachedLoyaltyLevel;
        /// <summary>
        /// Null only when there is no loyalty info or the level list is empty. Otherwise it always
        /// points at a level, even past the top.
        /// </summary>
        private LoyaltyProgramLevelDto _nextLoyaltyLevel;
        private bool _isLoyaltyInfoLoading;

        public LoyaltySummaryViewModel(IUserProfileService userProfileService, ICountryManager countryManager)
        {
            _userProfileService = userProfileService;
            _countryManager = countryManager;
            GoToLoyaltyProgramDetailsCommand = new MvxAsyncCommand(GoToLoyaltyProgramDetailsCommandBehaviour);
        }

        public IMvxAsyncCommand GoToLoyaltyProgramDetailsCommand { get; }

        public string CurrentLoyaltyLevelLabel => GetCurrentLoyaltyLevelLabel();
        public string ReachNextLoyaltyLevelLabel => GetReachNextLoyaltyLevelLabel();
        public string ReachedLoyaltyLevelTitleLabel => _reachedLoyaltyLevel is null ? string.Empty : _reachedLoyaltyLevel.Title + " -";
        /// <summary>
        /// With no reached level the lower bound reads as zero, e.g. "0€". Otherwise the threshold
        /// gets a leading space so it follows the title's trailing dash.
        /// </summary>
        public string ReachedLoyaltyLevelThresholdLabel =>
            _reachedLoyaltyLevel is null
                ? "0" + _countryManager.CurrentCountryConfig.CurrencySymbol
                : $" {_reachedLoyaltyLevel.Threshold}{_countryManager.CurrentCountryConfig.CurrencySymbol}";

        public string NextLoyaltyLevelTitleLabel => _nextLoyaltyLevel is null ? string.Empty : _nextLoyaltyLevel.Title + " -";
        public string NextLoyaltyLevelThresholdLabel =>
            _nextLoyaltyLevel is null
                ? "-" + _countryManager.CurrentCountryConfig.CurrencySymbol
                : $" {_nextLoyaltyLevel.Threshold}{_countryManager.CurrentCountryConfig.CurrencySymbol}";

        /// <summary>
        /// The threshold is wrapped in &lt;b&gt; tags, e.g. "Silver -&lt;b&gt; 100€&lt;/b&gt;", so
        /// the text carries markup for the view.
        /// </summary>
        public string ReachedLoyaltyLevelFullTitleLabel => $"{ReachedLoyaltyLevelTitleLabel}<b>{ReachedLoyaltyLevelThresholdLabel}</b>";
        public string NextLoyaltyLevelFullTitleLabel => $"{NextLoyaltyLevelTitleLabel}<b>{NextLoyaltyLevelThresholdLabel}</b>";

        public bool IsFinalLevelReached => GetFinalLevelReached();
        public double NextLoyaltyLevelProgress => GetNextLoyaltyLevelProgress();

        public string AccumulatedLoyaltyAmount =>
            _loyaltyProgramBasicInformation is null
                ? "0" + _countryManager.CurrentCountryConfig.CurrencySymbol
                : $"{_loyaltyProgramBasicInformation.AccumulatedAmount}{_countryManager.CurrentCountryConfig.CurrencySymbol}";

        /// <summary>
        /// The null-lifted negation makes this true only when the setting is on, ProfileData exists
        /// and IsCompany is false; a missing profile hides the program.
        /// </summary>
        public bool ShowLoyaltyProgram => AppSettingsViewModel.Instance.ShowLoyaltyProgram && !_userProfileService.ProfileData?.IsCompany == true;

        public bool IsLoyaltyInfoLoading
        {
            get => _isLoyaltyInfoLoading;
            set => SetProperty(ref _isLoyaltyInfoLoading, value);
        }

        public async Task UpdateData()
        {
            // Logged-out or unverified users keep whatever values were computed before.
            if (CommonService.AuthorizeService.Status == AuthStatus.LoggedOut || CommonService.AuthorizeService.Status == AuthStatus.NeedVerification)
            {
                return;
            }

            _loyaltyProgramBasicInformation = _userProfileService?.ProfileData?.LoyaltyProgramInfo;
            UpdateLoyaltyProgressLabels();
            // Every property below is computed in its getter, so bindings only see new values
            // through these explicit notifications.
            await RaisePropertyChanged(nameof(CurrentLoyaltyLevelLabel));
            await RaisePropertyChanged(nameof(ReachNextLoyaltyLevelLabel));

            await RaisePropertyChanged(nameof(ReachedLoyaltyLevelTitleLabel));
            await RaisePropertyChanged(nameof(ReachedLoyaltyLevelThresholdLabel));
            await RaisePropertyChanged(nameof(NextLoyaltyLevelTitleLabel));
            await RaisePropertyChanged(nameof(NextLoyaltyLevelThresholdLabel));
            await RaisePropertyChanged(nameof(ReachedLoyaltyLevelFullTitleLabel));
            await RaisePropertyChanged(nameof(NextLoyaltyLevelFullTitleLabel));

            await RaisePropertyChanged(nameof(NextLoyaltyLevelProgress));
            await RaisePropertyChanged(nameof(AccumulatedLoyaltyAmount));
            await RaisePropertyChanged(nameof(IsFinalLevelReached));
            await RaisePropertyChanged(nameof(ShowLoyaltyProgram));
            // Raised for completeness; this method never changes the loading flag.
            await RaisePropertyChanged(nameof(IsLoyaltyInfoLoading));
        }

        private void UpdateLoyaltyProgressLabels()
        {
            // An empty list clears both levels so every label falls back to its placeholder.
            if (_loyaltyProgramBasicInformation == null || _loyaltyProgramBasicInformation.AllLoyaltyLevels?.Count == 0)
            {
                _reachedLoyaltyLevel = null;
                _nextLoyaltyLevel = null;
                return;
            }

            try
            {
                int reachedLoyaltyLevelIndex = -1;
                // The sorted list is written back onto the DTO, so the index walk below relies on
                // ascending thresholds.
                _loyaltyProgramBasicInformation.AllLoyaltyLevels = _loyaltyProgramBasicInformation.AllLoyaltyLevels.OrderBy(x => x.Threshold).ToList();

                // The walk stops at the first threshold above the amount. With thresholds 0, 100,
                // 500 and an amount of 250, it ends at index 1.
                for (int i = 0; i < _loyaltyProgramBasicInformation.AllLoyaltyLevels.Count; i++)
                {
                    if (_loyaltyProgramBasicInformation.AccumulatedAmount < _loyaltyProgramBasicInformation.AllLoyaltyLevels[i].Threshold) break;
                    reachedLoyaltyLevelIndex = i;
                }

                // if we're at the top level, decrease the value so we can safely clamp the value below, preventing overflow
                if (reachedLoyaltyLevelIndex == _loyaltyProgramBasicInformation.AllLoyaltyLevels.Count - 1)
                    reachedLoyaltyLevelIndex--;

                // No loyalty introduced, set to null to hide the labels, avoids "-" values
                if (reachedLoyaltyLevelIndex < 0)
                    _reachedLoyaltyLevel = null;
                else
                    _reachedLoyaltyLevel = _loyaltyProgramBasicInformation.AllLoyaltyLevels[reachedLoyaltyLevelIndex];

                // After the top-level step back this still selects the last level. With 0, 100,
                // 500 and an amount of 600, reached is the 100 level and next is the 500 level. A
                // single level with its threshold met gives reached null and next as that level.
                _nextLoyaltyLevel = _loyaltyProgramBasicInformation.AllLoyaltyLevels[reachedLoyaltyLevelIndex + 1];
            }
            catch (Exception ex)
            {
                // On failure both level fields keep their previous values.
                Logger.Error(ex);
            }
        }

        private async Task GoToLoyaltyProgramDetailsCommandBehaviour()
        {
            await Task.Delay(10);
            await Navigation.Navigate<LoyaltyDetailsViewModel>();
        }

        private string GetCurrentLoyaltyLevelLabel()
        {
            if (_loyaltyProgramBasicInformation is null || !_loyaltyProgramBasicInformation.CurrentLevelId.HasValue)
                return null;

            // The current level comes from CurrentLevelId, not from the computed reached level. It
            // is null when no level has that Id.
            return _loyaltyProgramBasicInformation.AllLoyaltyLevels.FirstOrDefault(x => x.Id == _loyaltyProgramBasicInformation.CurrentLevelId)?.Title;
        }

        private string GetReachNextLoyaltyLevelLabel()
        {
            if (_nextLoyaltyLevel is null || _loyaltyProgramBasicInformation is null)
                return "-";

            if (IsFinalLevelReached)
                return "ProfileViewModel.FinalLoyaltyLevelReachedLabel".GetTranslated();

            var formattedEndOfLoyaltyPeriod = _loyaltyProgramBasicInformation.EndOfLoyaltyPeriod.MakeShortFormat();
            // Placeholders: {0} is the remaining amount, {1} the currency, {2} the period end, {3}
            // the next title and {4} the discount. For a threshold of 500 and an amount of 250,
            // {0} is "250.00". The 'b' markers then become HTML bold tags.
            return string.Format("ProfileViewModel.ReachNextLoyaltyLevelLabel".GetTranslated(),
                    $"{_nextLoyaltyLevel.Threshold - _loyaltyProgramBasicInformation.AccumulatedAmount:F2}",
                    (_countryManager.CurrentCountryConfig.CurrencySymbol),
                    formattedEndOfLoyaltyPeriod, _nextLoyaltyLevel.Title,
                    $"{_nextLoyaltyLevel.DiscountPercentage:N0}")
                .Replace("'b'", "<b>").Replace("'/b'", "</b>");
        }

        private double GetNextLoyaltyLevelProgress()
        {
            var allRequirementsForLoyaltyProgressAreMissing = _loyaltyProgramBasicInformation == null || _nextLoyaltyLevel == null;
            var startValue = _reachedLoyaltyLevel?.Threshold ?? 0;
            if (allRequirementsForLoyaltyProgressAreMissing)
                return 0;

            // The progress runs from the reached threshold to the next one, clamped to 0–1. For
            // 100 and 500 with an amount of 250, that is 150 / 400 = 0.375; amounts past the top
            // give 1.
            return Math.Max(Math.Min((_loyaltyProgramBasicInformation.AccumulatedAmount - startValue) /
                                     (_nextLoyaltyLevel.Threshold - startValue), 1), 0);
        }

        private bool GetFinalLevelReached()
        {
            // The next threshold always exceeds the amount unless the top level was hit and the
            // index stepped back, so only that case returns true.
            return _nextLoyaltyLevel is not null
                && _loyaltyProgramBasicInformation is not null
                && _nextLoyaltyLevel.Threshold - _loyaltyProgramBasicInformation.AccumulatedAmount <= 0;
        }
    }
}
