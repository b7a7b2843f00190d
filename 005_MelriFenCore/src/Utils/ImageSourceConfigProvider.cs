/*
 * Builds an HttpClient only after an AppSettingsUpdatedMessage is published, adds the current
 * contract header from the app settings, and passes the client to the caller's callback.
 */
using System;
using System.Net.Http;

using MelriFen.Core.Messages;
using MelriFen.Core.ViewModels.Misc;

using MvvmCross;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Utils
{
    public static class ImageSourceConfigProvider
    {
        public static void PromiseToGetHttpClient(Action<HttpClient> onFinishedAction)
        {
            // The messenger holds this handler strongly, and each message it handles creates a new
            // client with the header value read at that moment.
            Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<AppSettingsUpdatedMessage>(a =>
            {
                HttpClient http = new HttpClient(new HttpClientHandler());
                // TryAddWithoutValidation skips header format checks, and it returns false rather
                // than throwing if the header cannot be added.
                http.DefaultRequestHeaders.TryAddWithoutValidation(
                    "x-contract",
                    AppSettingsViewModel.Instance.AppContractHeaderValue);
                onFinishedAction?.Invoke(http);
            }, MvxReference.Strong);
        }
    }
}
