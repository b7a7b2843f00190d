/*
 * Keeps cookie preference items as a settable list, with a settable AnyViewOpened flag and two
 * read-only integration flags.
 */
using System.Collections.Generic;
using MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;

namespace MelriFen.Core.Services.Business.Cookies
{
	public interface ICookiesService
	{
        List<CookiesItemViewModel> CurrentCookies { get; set; }

		void Initialize();

		void UpdateCookiePreferences();

		bool AnyViewOpened { get; set; }

		bool IsGoogleAnalyticsEnabled { get; }

		bool IsFacebookAppEventsEnabled { get; }
	}
}
