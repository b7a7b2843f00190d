/*
 * Asks the user to confirm switching from one country to another and closes with true on
 * confirmation or false on back. Prepare stores the navigation parameter, and Initialize uses it
 * to build the two flag icon names and the translated button title. When a user is signed in and
 * does not already exist in the target country, Initialize also loads that country's agreements
 * that still need consent. Each agreement item calls back into this view model so IsAllConfirmed
 * is re-evaluated as boxes are ticked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.CountrySwitch;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Misc.SwitchCountry;

public class SwitchCountryConfirmationViewModel : BaseViewModel<SwitchCountryConfirmationViewModel.NavParameter, bool>
{
	private readonly ISwitchCountryService _switchCountryService;
	private readonly ICommonService _commonService;

	public SwitchCountryConfirmationViewModel(
		ICommonService commonService,
		ISwitchCountryService switchCountryService)
	{
		_switchCountryService = switchCountryService;
		_commonService = commonService;

		Agreements = new();

		ConfirmCountrySwitchCommand = new MvxAsyncCommand(ConfirmCountrySwitchCommandBehavior);
	}

	public NavParameter Parameter { get; set; }
	/// <summary>
	/// True with no agreements or with every one confirmed; for example, two agreements with one
	/// ticked give false.
	/// </summary>
	public bool IsAllConfirmed => Agreements.Count == 0 || Agreements.All(x => x.Confirmed);
	public string SwitchButtonTitle { get; set; }
	public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;
	public IMvxCommand ConfirmCountrySwitchCommand { get; set; }

	public List<AgreementItemViewModel> Agreements
	{
		get => _agreements;
		set => SetProperty(ref _agreements, value);
	}

	public string FlagIconFrom { get; private set; }
	public string FlagIconTo { get; private set; }

	private async Task ConfirmCountrySwitchCommandBehavior()
	{
		await CloseWithResult(true);
	}

	private async Task FetchAgreements()
	{
		Agreements.Clear();
		// Fetches agreements for the target country only.
		List<AgreementDto> agreements = await _switchCountryService.GetAgreements(Parameter.SwitchingTo);
		if (agreements != null)
		{
			foreach (AgreementDto agreementDto in agreements)
			{
				// Agreements the user has already confirmed are not shown, so only outstanding
				// ones count toward IsAllConfirmed.
				if (agreementDto.Confirmed)
				{
					continue;
				}

				Agreements.Add(new AgreementItemViewModel(agreementDto,
					CheckButtonStatus,
					_commonService.AuthorizeService.Status == AuthStatus.LoggedInWithPasscode &&
					agreementDto.Confirmed));
			}
		}
		else
		{
			// On a null result the list stays empty, so IsAllConfirmed reads true after the error
			// is shown.
			Logger.Error("Agreements result is null");
			await _commonService.NotificationService.UnknownErrorAsync();
		}


		// The list is changed in place, so the view is notified explicitly once it has been
		// filled.
		await RaisePropertyChanged(nameof(Agreements));
		await RaisePropertyChanged(nameof(IsAllConfirmed));
	}

	/// <summary>
	/// Passed to each AgreementItemViewModel as the callback run when its state changes.
	/// </summary>
	private void CheckButtonStatus()
	{
		RaisePropertyChanged(nameof(IsAllConfirmed));
	}

	private string FlagIconNameByPlatform(CountryCode countryCodeString)
	{
		// On Android the name gets a "flags/" prefix; for example, LT gives "flags/flag_round_lt"
		// on Android and "flag_round_lt" elsewhere.
		return (App.RuntimePlatform == RuntimePlatform.Android
			       ? "flags/"
			       : string.Empty)
		       + "flag_round_"
		       + countryCodeString.ToString()
			       .ToLower();
	}

	public override Task Initialize()
	{
		// The fetch is not awaited, so flags and title are set right away and FetchAgreements
		// raises its own notifications when it finishes.
		if (!Parameter.UsersExistsInSwitchable && _commonService.AuthorizeService.CurrentUser != null)
			FetchAgreements();

		FlagIconFrom = FlagIconNameByPlatform(Parameter.SwitchingFrom);
		FlagIconTo = FlagIconNameByPlatform(Parameter.SwitchingTo);
		SwitchButtonTitle = GetButtonTitle();
		return base.Initialize();
	}

	private string GetButtonTitle()
	{
		// The translated template is filled with the translated country name; any code other than
		// LT, EE or LV uses the default title.
		switch (Parameter.SwitchingTo)
		{
			case CountryCode.LT:
				return string.Format("SwitchCountryConfirmationViewModel.SwitchBtn".GetTranslated(),
					"CountryNameLt".GetTranslated());
			case CountryCode.EE:
				return string.Format("SwitchCountryConfirmationViewModel.SwitchBtn".GetTranslated(),
					"CountryNameEe".GetTranslated());
			case CountryCode.LV:
				return string.Format("SwitchCountryConfirmationViewModel.SwitchBtn".GetTranslated(),
					"CountryNameLv".GetTranslated());
			default:
				return "SwitchCountryConfirmationViewModel.ButtonTitleDefault".GetTranslated();
		}
	}

	public override void Prepare(NavParameter parameter)
	{
		NameForNavResult = parameter.NameForNavResult;
		Parameter = parameter;
	}

	protected override Task BackCommandBehaviour()
	{
		return CloseWithResult(false);
	}

	private List<AgreementItemViewModel> _agreements;

	public class NavParameter : BaseNavParameter
	{
		public NavParameter(CountryCode switchingFrom, CountryCode switchingTo, bool userExistsInSwitchable,
			string nameForNavResult) : base(nameForNavResult)
		{
			SwitchingFrom = switchingFrom;
			SwitchingTo = switchingTo;
			UsersExistsInSwitchable = userExistsInSwitchable;
		}


		public CountryCode SwitchingFrom { get; private set; }
		public CountryCode SwitchingTo { get; private set; }
		public bool UsersExistsInSwitchable { get; private set; }
	}
}
