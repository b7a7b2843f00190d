/*
 * Keeps local translation JSON files in the device documents folder in step with the server.
 * InitializeService runs DownloadTranslations. It compares the server's last-update time with the
 * time stored in preferences and fetches the per-language URL list only when the server is newer.
 * It then downloads every file in parallel through DownloadTranslationFile, records the new time
 * and publishes a language-changed message. GetTranslationsFile is the read side, returning the
 * stored file's path for a culture or null.
 */
using MvvmCross.Plugin.Messenger;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Utils;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using System.Linq;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using MelriFen.Core.Messages;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Api.Dto;
using System.Net.Http.Headers;

namespace MelriFen.Core.Services.Internal.TranslationsService;

public class TranslationsService : ITranslationsService
{
    private readonly IMvxMessenger _mvxMessenger;
    private readonly ITranslationsApi _translationsApi;
    public TranslationsService(IMvxMessenger mvxMessenger, ITranslationsApi translationsApi)
    {
        _mvxMessenger = mvxMessenger;
        _translationsApi = translationsApi;
    }
    /// <summary>
    /// Any exception, including one thrown by the API calls inside DownloadTranslations, is logged
    /// and swallowed, so initialization never fails its caller.
    /// </summary>
    public async Task InitializeService()
    {
        try
        {
            await DownloadTranslations();
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
        }
    }


    /// <summary>
    /// Builds the name from the culture's two-letter code, e.g. French gives Translations.fr.json,
    /// the same pattern DownloadTranslationFile writes under; null means no file has been
    /// downloaded for that language.
    /// </summary>
    public static string? GetTranslationsFile(CultureInfo cultureInfo)
    {
        string fileName = "Translations" + "." + cultureInfo.TwoLetterISOLanguageName + ".json";
        string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fileName);

        if (File.Exists(file))
        {
            return file;
        }

        return null;
    }

    private async Task DownloadTranslations()
    {
        // Falls back to DateTime.MinValue when nothing is stored yet, so the first successful time
        // check always leads to a download.
        DateTime downloadedDateTime = Preferences.Get("TranslationsDownloadedDateTime", DateTime.MinValue);

        var lastUpdatedResult = await _translationsApi.GetLastUpdateTime();
        // Only a strictly newer server time downloads; an equal time or a failed time request goes
        // to the skip branch.
        if (lastUpdatedResult.Success && lastUpdatedResult.Result > downloadedDateTime)
        {
            var getTranslationResult = await _translationsApi.GetTranslations();
            if (!getTranslationResult.Success)
            {
                Logger.Info($"Error while getting translation data from API. Last downloaded: {downloadedDateTime}.");
                return;
            }

            try
            {
                // Async download all the files in parallel
                await Task.WhenAll(getTranslationResult.Result.Select(translation => DownloadTranslationFile(translation)));

                // Stored only after every file succeeded: if any download throws, Task.WhenAll
                // faults, this line is skipped and the next start retries all languages, while
                // files already written stay on disk.
                Preferences.Set("TranslationsDownloadedDateTime", lastUpdatedResult.Result);
                // Subscribers receive the current UI culture so they can reload texts from the
                // fresh files; publishing is marshalled to the main thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _mvxMessenger.Publish(new LanguageChangedMessage(this, CultureInfo.DefaultThreadCurrentUICulture));
                });
            }
            catch (Exception ex)
            {
                Logger.Info($"Error while downloading translation files. ({ex.Message}) Last downloaded: {downloadedDateTime}.");
                // Do not throw exception through, we want the app to start even without internet
            }
        }
        else
        {
            Logger.Info($"Skipping translations download. Last downloaded: {downloadedDateTime}.");
        }
    }

    /// <summary>
    /// Throws on a non-success status so the caller's Task.WhenAll faults and the stored timestamp
    /// is not advanced.
    /// </summary>
    private async Task DownloadTranslationFile(TranslationUrlDto translation)
    {
        HttpClient httpClient = new HttpClient();
        // The appContract header is sent only when app settings supply a non-empty value.
        if (!string.IsNullOrEmpty(AppSettingsViewModel.Instance.AppContractHeaderValue))
        {
            httpClient.DefaultRequestHeaders.TryAddWithoutValidation("appContract", AppSettingsViewModel.Instance.AppContractHeaderValue);
        }
        HttpResponseMessage response = await httpClient.GetAsync(translation.Url);
        if (response.IsSuccessStatusCode)
        {
            string fileName = $"Translations.{translation.Language.ToLower()}.json";
            byte[] dataStreamResult = await response.Content.ReadAsByteArrayAsync();
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fileName);

            // Any existing file for the language is deleted and replaced by the whole downloaded
            // body.
            if (File.Exists(file))
            {
                File.Delete(file);
            }

            File.WriteAllBytes(file, dataStreamResult);

            Logger.Info("Successfully downloaded " + translation.Language + " translation file");
        }
        else
        {
            throw new HttpRequestException($"Failed to download translation file ({translation.Language}) from '{translation.Url}', http returned: {response.StatusCode}");
        }
    }
}
