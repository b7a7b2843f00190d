/*
 * Loads the signed-in user's loyalty data and turns it into display text, a progress ratio, a
 * two-gift preview and tier rows. Initialize subscribes to passcode-completion messages and then
 * calls GetLoyaltyInfo. GetLoyaltyInfo fills _loyaltyFullInfo, both lists and the reached and next
 * levels. Most labels are computed getters over those fields, so they refresh only through the
 * property-changed notifications raised after loading. The gift-usage toggle is sent with rollback
 * on failure, and leaving returns its value as the navigation result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Business.LoyaltyProgram;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.ViewModels.Profile.Loyalty;

public class LoyaltyDetailsViewModel : BaseViewModel<BaseNavParameter, bool>
{
	private readonly ICountryManager _countryManager;

	private readonly ILoyaltyProgramService _loyaltyService;

	private bool _useLoyaltyGifts;

	/// <summary>
	/// Set only by UpdateLoyaltyProgressLabels; both stay null until data loads, which the label
	/// getters turn into placeholders.
	/// </summary>
	private LoyaltyProgramLevelDto _nextLoyaltyLevel;

	private LoyaltyProgramLevelDto _reachedLoyaltyLevel;

	private List<LoyaltyGiftItemViewModel> _expireSoonGifts;

	private List<LoyaltyTierItemViewModel> _tiers;

	private LoyaltyProgramFullInformationDto _loyaltyFullInfo;

	private bool _isLoading = true;

	private MvxSubscriptionToken _passcodeFlowCompletedToken;

	public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

	public AsyncCommand UpdateLoyaltyGiftUsageCommand { get; set; }

	public IMvxAsyncCommand GoToLoyaltyGiftsCommand { get; set; }

	public string CurrentLoyaltyLevelLabel => GetCurrentLoyaltyLevelLabel();

	public string ReachNextLoyaltyLevelLabel => GetReachNextLoyaltyLevelLabel();

	public double NextLoyaltyLevelProgress => GetNextLoyaltyLevelProgress();

	public string ReachedLoyaltyLevelTitleLabel
	{
		get
		{
			if (_reachedLoyaltyLevel == null)
			{
				return string.Empty;
			}
			return _reachedLoyaltyLevel.Title + " -";
		}
	}

	public string ReachedLoyaltyLevelThresholdLabel
	{
		get
		{
			if (_reachedLoyaltyLevel == null)
			{
				return "0" + _countryManager.CurrentCountryConfig.CurrencySymbol;
			}
			return $" {_reachedLoyaltyLevel.Threshold}{_countryManager.CurrentCountryConfig.CurrencySymbol}";
		}
	}

	public string NextLoyaltyLevelTitleLabel
	{
		get
		{
			if (_nextLoyaltyLevel == null)
			{
				return string.Empty;
			}
			return _nextLoyaltyLevel.Title + " -";
		}
	}

	public string NextLoyaltyLevelThresholdLabel
	{
		get
		{
			if (_nextLoyaltyLevel == null)
			{
				return "-" + _countryManager.CurrentCountryConfig.CurrencySymbol;
			}
			return $" {_nextLoyaltyLevel.Threshold}{_countryManager.CurrentCountryConfig.CurrencySymbol}";
		}
	}

	public string AccumulatedLoyaltyAmount
	{
		get
		{
			if (_loyaltyFullInfo?.BasicInformation == null)
			{
				return "0" + _countryManager.CurrentCountryConfig.CurrencySymbol;
			}
			return $"{_loyaltyFullInfo.BasicInformation.AccumulatedAmount}{_countryManager.CurrentCountryConfig.CurrencySymbol}";
		}
	}

	public string CashbackBalance
	{
		get
		{
			if (_loyaltyFullInfo == null)
			{
				return "-.-- " + _countryManager.CurrentCountryConfig.CurrencySymbol;
			}
			return $"{_loyaltyFullInfo.BalanceOfValidGifts:F2} {_countryManager.CurrentCountryConfig.CurrencySymbol}";
		}
	}

	/// <summary>
	/// The threshold part is wrapped in &lt;b&gt; tags, so the bound view receives markup, not
	/// plain text.
	/// </summary>
	public string ReachedLoyaltyLevelFullTitleLabel => ReachedLoyaltyLevelTitleLabel + "<b>" + ReachedLoyaltyLevelThresholdLabel + "</b>";

	public string NextLoyaltyLevelFullTitleLabel => NextLoyaltyLevelTitleLabel + "<b>" + NextLoyaltyLevelThresholdLabel + "</b>";

	public bool IsFinalLevelReached
	{
		get
		{
			// Once every threshold is passed, UpdateLoyaltyProgressLabels keeps the top level as
			// next, so this reports the final level: next 500 with 600 accumulated gives 500 - 600
			// <= 0, true.
			if (_nextLoyaltyLevel == null || _loyaltyFullInfo == null)
			{
				return false;
			}
			return (double)_nextLoyaltyLevel.Threshold - _loyaltyFullInfo.BasicInformation.AccumulatedAmount <= 0.0;
		}
	}

	public bool UseLoyaltyGifts
	{
		get
		{
			return _useLoyaltyGifts;
		}
		set
		{
			SetProperty(ref _useLoyaltyGifts, value, "UseLoyaltyGifts");
		}
	}

	/// <summary>
	/// ExpireSoonGifts holds at most two gifts, so "see all" shows only when more valid gifts exist
	/// than are previewed; a null list compares as false.
	/// </summary>
	public bool IsGiftsVisible => _expireSoonGifts.Count > 0;

	public bool IsSeeAllGiftsVisible => _loyaltyFullInfo?.ValidGifts?.Count > 2;

	public List<LoyaltyGiftItemViewModel> ExpireSoonGifts => _expireSoonGifts;

	public List<LoyaltyTierItemViewModel> Tiers => _tiers;

	public bool IsLoading
	{
		get
		{
			return _isLoading;
		}
		set
		{
			SetProperty(ref _isLoading, value, "IsLoading");
		}
	}

	public LoyaltyDetailsViewModel(ICountryManager countryManager, ILoyaltyProgramService loyaltyProgramService)
	{
		_countryManager = countryManager;
		_loyaltyService = loyaltyProgramService;
		_expireSoonGifts = new List<LoyaltyGiftItemViewModel>();
		_tiers = new List<LoyaltyTierItemViewModel>();
		UpdateLoyaltyGiftUsageCommand = new AsyncCommand(UpdateLoyaltyGiftUsageCommandBehavior);
		GoToLoyaltyGiftsCommand = new MvxAsyncCommand(GoToLoyaltyGiftsCommandBehavior);
	}

	public override void Prepare(BaseNavParameter parameter)
	{
		base.NameForNavResult = parameter.NameForNavResult;
	}

	public override async Task Initialize()
	{
		await base.Initialize();
		// The strong reference keeps the handler alive until ViewDestroy disposes the token; each
		// completed passcode flow reloads the data.
		_passcodeFlowCompletedToken = base.CommonService.Messenger.SubscribeOnThreadPoolThread<PasscodeFlowCompletedMessage>(async delegate(PasscodeFlowCompletedMessage msg)
		{
			await OnPasscodeFlowCompleted(msg);
		}, MvxReference.Strong);
		await GetLoyaltyInfo();
	}

	protected override Task BackCommandBehaviour()
	{
		return CloseWithResult(UseLoyaltyGifts);
	}

	public override void ViewDestroy(bool viewFinishing = true)
	{
		if (viewFinishing)
		{
			_passcodeFlowCompletedToken?.Dispose();
			_passcodeFlowCompletedToken = null;
		}
		base.ViewDestroy(viewFinishing);
	}

	private async Task OnPasscodeFlowCompleted(object msg)
	{
		IsLoading = true;
		await GetLoyaltyInfo();
	}

	private async Task GetLoyaltyInfo()
	{
		// Without a passcode login nothing is fetched or raised, so placeholders and the loading
		// state stay as they are.
		if (base.CommonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode)
		{
			return;
		}
		var apiResponse = await _loyaltyService.GetFullInfo();
		if (apiResponse.Success && apiResponse.Result != null)
		{
			_loyaltyFullInfo = apiResponse.Result;
			UseLoyaltyGifts = _loyaltyFullInfo.UseLoyaltyGifts;
			// The preview takes the first two valid gifts in the order the service returned them.
			_expireSoonGifts.Clear();
			(from x in _loyaltyFullInfo.ValidGifts.Take(2)
				select x).ToList().ForEach(delegate(LoyaltyProgramGiftDto x)
			{
				_expireSoonGifts.Add(new LoyaltyGiftItemViewModel(x));
			});
			_tiers.Clear();
			// Tiers follow the service's order, because the threshold sort happens later in
			// UpdateLoyaltyProgressLabels. Only the current tier gets the period end date, and
			// others get the current time. The tier matching that list's last Id is flagged final.
			_loyaltyFullInfo.BasicInformation.AllLoyaltyLevels.ForEach(delegate(LoyaltyProgramLevelDto x)
			{
				bool isCurrent = x.Id == _loyaltyFullInfo.BasicInformation.CurrentLevelId;
				DateTime loyaltyEndDate = (isCurrent ? _loyaltyFullInfo.BasicInformation.EndOfLoyaltyPeriod : DateTime.Now);
				bool isFinalTier = x.Id == _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels.Last().Id;
				_tiers.Add(new LoyaltyTierItemViewModel(x, isCurrent, loyaltyEndDate, isFinalTier));
			});
			UpdateLoyaltyProgressLabels();
			await this.RaiseAllPropertiesChanged();
			IsLoading = false;
		}
		else
		{
			await base.CommonService.NotificationService.ErrorAsync(apiResponse);
			IsLoading = false;
		}
		// The lists are plain List instances, so bindings see new contents only through these
		// notifications, raised on success and failure alike.
		await this.RaisePropertyChanged("Tiers");
		await this.RaisePropertyChanged("ExpireSoonGifts");
	}

	private async Task UpdateLoyaltyGiftUsageCommandBehavior()
	{
		// The toggle is optimistic: it flips at once, and if the request fails the error is shown
		// and the value flipped back, e.g. true -> false -> fails -> true.
		UseLoyaltyGifts = !UseLoyaltyGifts;
		var apiResponse = await _loyaltyService.UpdateLoyaltyGiftUsage(new LoyaltyProgramGiftUsageDto
		{
			UseLoyaltyGifts = UseLoyaltyGifts
		});
		if (apiResponse.Success)
		{
			return;
		}
		await base.CommonService.NotificationService.ErrorAsync(apiResponse);
		UseLoyaltyGifts = !UseLoyaltyGifts;
	}

	private async Task GoToLoyaltyGiftsCommandBehavior()
	{
		List<LoyaltyProgramGiftDto> parameter = _loyaltyFullInfo?.ValidGifts ?? new List<LoyaltyProgramGiftDto>();
		await base.Navigation.Navigate<LoyaltyGiftItemListViewModel, List<LoyaltyProgramGiftDto>>(parameter);
	}

	/// <summary>
	/// Sorts levels by threshold, writing the sorted list back to the DTO. The reached level is the
	/// last one whose threshold the amount meets, and next is the one after it. Thresholds
	/// 0/100/500 with 250: indexes 0 and 1 pass and 500 stops the loop, so reached is 100 and next
	/// 500. With 50 against 100/500, reached is null and next is 100.
	/// </summary>
	private void UpdateLoyaltyProgressLabels()
	{
		if (_loyaltyFullInfo == null || _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels.Count == 0)
		{
			_reachedLoyaltyLevel = null;
			_nextLoyaltyLevel = null;
			return;
		}
		int reachedIndex = -1;
		_loyaltyFullInfo.BasicInformation.AllLoyaltyLevels = _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels.OrderBy((LoyaltyProgramLevelDto x) => x.Threshold).ToList();
		for (int i = 0; i < _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels.Count; i++)
		{
			if (_loyaltyFullInfo.BasicInformation.AccumulatedAmount < _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels[i].Threshold)
			{
				break;
			}
			reachedIndex = i;
		}
		// When every threshold is met, step back so a next level exists: 600 against 0/100/500
		// turns index 2 into 1, so reached is 100 and next is 500. A single level always ends as
		// next with reached null.
		if (reachedIndex == _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels.Count - 1)
		{
			reachedIndex--;
		}
		if (reachedIndex < 0)
		{
			_reachedLoyaltyLevel = null;
		}
		else
		{
			_reachedLoyaltyLevel = _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels[reachedIndex];
		}
		_nextLoyaltyLevel = _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels[reachedIndex + 1];
	}

	private string GetCurrentLoyaltyLevelLabel()
	{
		if (_loyaltyFullInfo == null || !_loyaltyFullInfo.BasicInformation.CurrentLevelId.HasValue)
		{
			return "LoyaltyDetailsViewModel.NoCurrentLoyaltyLevelLabel".GetTranslated();
		}
		LoyaltyProgramLevelDto loyaltyProgramLevelDto = _loyaltyFullInfo.BasicInformation.AllLoyaltyLevels.FirstOrDefault((LoyaltyProgramLevelDto x) => x.Id == _loyaltyFullInfo.BasicInformation.CurrentLevelId);
		if (loyaltyProgramLevelDto != null)
		{
			return string.Format("LoyaltyDetailsViewModel.CurrentLoyaltyLevelLabel".GetTranslated(), loyaltyProgramLevelDto.Title, loyaltyProgramLevelDto.DiscountPercentage);
		}
		return "LoyaltyDetailsViewModel.NoCurrentLoyaltyLevelLabel".GetTranslated();
	}

	private string GetReachNextLoyaltyLevelLabel()
	{
		if (_nextLoyaltyLevel == null || _loyaltyFullInfo == null)
		{
			return "-";
		}
		if (IsFinalLevelReached)
		{
			return "LoyaltyDetailsViewModel.FinalLoyaltyLevelReachedLabel".GetTranslated();
		}
		// The arguments are: remaining amount (F2), currency symbol, short period-end date, next
		// title and discount (N0). Next threshold 500 with 250 accumulated gives "250.00".
		return string.Format("LoyaltyDetailsViewModel.ReachNextLoyaltyLevelLabel".GetTranslated(), $"{(double)_nextLoyaltyLevel.Threshold - _loyaltyFullInfo.BasicInformation.AccumulatedAmount:F2}", _countryManager.CurrentCountryConfig.CurrencySymbol, _loyaltyFullInfo.BasicInformation.EndOfLoyaltyPeriod.MakeShortFormat(), _nextLoyaltyLevel.Title, $"{_nextLoyaltyLevel.DiscountPercentage:N0}");
	}

	private double GetNextLoyaltyLevelProgress()
	{
		bool isDataMissing = _loyaltyFullInfo == null || _nextLoyaltyLevel == null;
		double reachedThreshold = _reachedLoyaltyLevel?.Threshold ?? 0.0;
		if (isDataMissing)
		{
			return 0.0;
		}
		// Gives the fraction of the way from the reached threshold (zero if none) to the next one,
		// clamped to 0..1. Reached 100, next 500 and 250 accumulated give 150 / 400 = 0.375, and
		// 600 gives 1.25, clamped to 1.
		return Math.Max(Math.Min((_loyaltyFullInfo.BasicInformation.AccumulatedAmount - reachedThreshold) / ((double)_nextLoyaltyLevel.Threshold - reachedThreshold), 1.0), 0.0);
	}
}
