/*
 * Lists the cookie categories from the cookies service and opens a detail screen for one of them.
 * Prepare gives each item an OpenMoreInfo command that forwards its CookiesType to
 * MoreInfoCommand. MoreInfoCommand finds the matching item and navigates to
 * CookieDetailsViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business.Cookies;
using MelriFen.Core.Services.Internal;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;

public class CookiesViewModel : BaseViewModel
{
	private readonly ICommonService _commonService;

	private readonly ICookiesService _cookiesService;

	public List<CookiesItemViewModel> AvailableCookies { get; set; }

	private IMvxCommand<CookiesType> MoreInfoCommand { get; set; }

	public CookiesViewModel(ICommonService commonService, ICookiesService cookiesService)
	{
		_commonService = commonService;
		_cookiesService = cookiesService;
		MoreInfoCommand = new MvxAsyncCommand<CookiesType>(MoreInfoCommandBehavior);
	}

	public override void ViewAppeared()
	{
		_cookiesService.AnyViewOpened = true;
		base.ViewAppeared();
	}

	public override void ViewDestroy(bool viewFinishing = true)
	{
		_cookiesService.AnyViewOpened = false;
		base.ViewDestroy(viewFinishing);
	}

	public override void Prepare()
	{
		AvailableCookies = _cookiesService.CurrentCookies;
		foreach (CookiesItemViewModel availableCookie in AvailableCookies)
		{
			availableCookie.OpenMoreInfo = new MvxCommand(delegate
			{
				MoreInfoCommand?.Execute(availableCookie.CookiesType);
			});
		}
	}

	private async Task MoreInfoCommandBehavior(CookiesType arg)
	{
		// Any bool navigation result then triggers OnCookieDetailsNavigationResult, which
		// re-raises AvailableCookies so bindings re-read each item's derived state.
		NavigationResultMessageToken = _commonService.Messenger.Subscribe<NavigationResultMessage<bool>>(OnCookieDetailsNavigationResult);
		// First throws if no item has the type; the commands are built only from this list, so
		// each type passed in has a match.
		await base.Navigation.Navigate<CookieDetailsViewModel, CookiesItemViewModel>(AvailableCookies.First((CookiesItemViewModel x) => x.CookiesType == arg));
	}

	private void OnCookieDetailsNavigationResult(NavigationResultMessage<bool> msg)
	{
		RaisePropertyChanged("AvailableCookies");
	}
}
