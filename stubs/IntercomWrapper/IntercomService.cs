// Stand-in for the Intercom wrapper's Android service (Intercom.Android.IntercomService) and its initializer
// (IntercomAndroidInitializer): each request is handed on to the Intercom SDK binding where it maps onto a call of
// its client, and told to the device ("[device] intercom: ..."), as no Intercom server is reached here.
using System;
using MelriFen.Api.Dto;
using SdkIntercom = Intercom.Binding.Android.Intercom;

namespace Intercom.Android
{
	public static class IntercomAndroidInitializer
	{
		public static void Initialize (global::Android.App.Application application, string apiKey, string appId)
		{
			Console.WriteLine ($"[device] intercom: initialize app {appId}");
			SdkIntercom.Initialize (application, apiKey, appId);
		}
	}

	public class IntercomService : Core.IIntercomService
	{
		public void RegisterUser (string userHash, string userId, IntercomUserAttributesDto attributes)
		{
			Console.WriteLine ($"[device] intercom: register user {userId}");
			SdkIntercom.Client ()?.SetUserHash (userHash);
			UpdateUserAttributes (attributes);
		}

		public void UpdateUserAttributes (IntercomUserAttributesDto attributes)
		{
			Console.WriteLine ($"[device] intercom: user attributes country={attributes?.CurrentCountry} language={attributes?.AppLanguage} reservation={attributes?.ReservationId}");
		}

		public void LogoutUser ()
		{
			Console.WriteLine ("[device] intercom: log out");
			SdkIntercom.Client ()?.Logout ();
		}

		public void OpenHome ()
		{
			Console.WriteLine ("[device] intercom: open home");
			SdkIntercom.Client ()?.Present ();
		}

		public void OpenMessenger ()
		{
			Console.WriteLine ("[device] intercom: open messenger");
			SdkIntercom.Client ()?.DisplayMessenger ();
		}

		public void OpenArticle (string articleId)
		{
			Console.WriteLine ($"[device] intercom: open article {articleId}");
			SdkIntercom.Client ()?.DisplayArticle (articleId);
		}
	}
}
