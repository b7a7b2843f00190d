/*
 * Drives the first cookie consent prompt, shown as a root pop-over modal and flagged through
 * AnyViewOpened while visible. Each choice saves preferences through the cookies service, logs
 * exceptions instead of rethrowing, and closes the prompt in a finally block. Accepting all first
 * grants consent in both analytics SDKs, and customising then opens the full cookie settings
 * screen.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Cookies;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;

public class CookiesOnboardingViewModel : BaseViewModel
{
	private readonly ICommonService _commonService;

	private readonly ICookiesService _cookiesService;

	private readonly IFacebookConsents _facebookConsents;

	private readonly IFirebaseAnalyticsConsents _firebaseAnalyticsConsents;

	public override bool IsRoot => true;

	public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

	public IMvxCommand AcceptAllCommand { get; set; }

	public IMvxCommand AcceptNecessaryCommand { get; set; }

	public IMvxCommand CustomiseCookiesCommand { get; set; }

	public CookiesOnboardingViewModel(ICommonService commonService, ICookiesService cookiesService, IFacebookConsents facebookConsents, IFirebaseAnalyticsConsents firebaseAnalyticsConsents)
	{
		_commonService = commonService;
		_cookiesService = cookiesService;
		_facebookConsents = facebookConsents;
		_firebaseAnalyticsConsents = firebaseAnalyticsConsents;
		AcceptAllCommand = new AsyncCommand(AcceptAllCommandBehavior);
		AcceptNecessaryCommand = new MvxCommand(AcceptNecessaryCommandBehavior);
		CustomiseCookiesCommand = new AsyncCommand(CustomiseCookiesCommandBehavior);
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

	private async Task CustomiseCookiesCommandBehavior()
	{
		try
		{
			_cookiesService.UpdateCookiePreferences();
		}
		catch (Exception ex)
		{
			Logger.Error(ex);
		}
		finally
		{
			// Closing runs in finally, so the settings screen opens even if saving threw.
			await BackCommandBehaviour();
			await base.Navigation.Navigate<CookiesViewModel>();
		}
	}

	private void AcceptNecessaryCommandBehavior()
	{
		try
		{
			_cookiesService.UpdateCookiePreferences();
		}
		catch (Exception ex)
		{
			Logger.Error(ex);
		}
		finally
		{
			BackCommandBehaviour();
		}
	}

	private async Task AcceptAllCommandBehavior()
	{
		try
		{
			// Both SDKs must accept, or a generic error is shown and nothing is marked. SetChecked
			// changes only the Marketing category, so the detail items of other categories keep
			// their state.
			if (await _facebookConsents.SetConsents(true) && _firebaseAnalyticsConsents.SetConsents(true))
			{
				_cookiesService.CurrentCookies.ForEach(delegate(CookiesItemViewModel x)
				{
					x.SetChecked(value: true);
				});
				_cookiesService.UpdateCookiePreferences();
			}
			else
			{
				await CommonService.NotificationService.UnknownErrorAsync();
			}
		}
		catch (Exception ex)
		{
			Logger.Error(ex);
		}
		finally
		{
			await BackCommandBehaviour();
		}
	}
}
