/*
 * Lets the user take or pick photos for a profile picture or for feedback, and keeps each user's
 * profile photo path. Each picked photo is moved into the app's documents folder under a new GUID
 * file name before its path is used. Profile paths are stored in Preferences and mirrored in an
 * in-memory dictionary, so a user's path is read from Preferences at most once. Permission
 * failures from the media plugin lead to alerts that offer the system settings, and other failures
 * are logged and become null or empty results rather than exceptions.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.ViewModels;
using MvvmCross;
using Plugin.Media.Abstractions;
using Plugin.Media.Abstractions.Models;

namespace MelriFen.Core.Utils;

public static class PhotoHelper
{
    /// <summary>
    /// Keys are "ProfileImage_" plus the user name, matching the Preferences keys; values are full
    /// paths in the documents folder. A null value records that no photo is stored, so later
    /// lookups skip Preferences; each method that writes Preferences also updates or drops the
    /// entry here.
    /// </summary>
    private static Dictionary<string, string> _profilePhotosCache = new();

    /// <summary>
    /// Asks for camera or gallery, fetches the photo, moves it into the documents folder, stores
    /// that path for the user and publishes ProfilePhotoUpdatedMessage. Cancelling, a failed
    /// capture or a failed move ends the flow with nothing saved or published.
    /// </summary>
    public static async Task UpdateProfilePhoto(string username)
    {

        MediaFile mediaFile = null;
        var action = await GetPhotoInputAction();
        // The tapped button's text is compared with the translated labels, so cancel or any other
        // result returns early.
        if (action != LanguageExtensions.GetTranslated("PhotoHelper.Camera")
            && action != LanguageExtensions.GetTranslated("PhotoHelper.Gallery"))
        {
            return;
        }

        mediaFile = await GetProfilePhoto(action == LanguageExtensions.GetTranslated("PhotoHelper.Camera"));

        if (mediaFile is null)
        {
            return;
        }

        var filePath = RenameFile(mediaFile.Path);

        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        SaveProfilePhoto(username, filePath);

        Mvx.IoCProvider.Resolve<MvvmCross.Plugin.Messenger.IMvxMessenger>().Publish(
            new MelriFen.Core.Messages.ProfilePhotoUpdatedMessage(MainViewModel.Instance, default));
    }

    /// <summary>
    /// Returns an empty list when the sheet is cancelled; otherwise the list holds the moved photo
    /// paths.
    /// </summary>
    public static async Task<List<string>> FeedbackPickPhotoIOS()
    {
        var action = await GetPhotoInputAction();
        if (action != LanguageExtensions.GetTranslated("PhotoHelper.Camera")
            && action != LanguageExtensions.GetTranslated("PhotoHelper.Gallery"))
        {
            return new List<string>();
        }

        return await GetFeedbackPhotos(action == LanguageExtensions.GetTranslated("PhotoHelper.Camera"));
    }

    /// <summary>
    /// No action sheet here: the caller chooses between camera and gallery and passes useCamera.
    /// </summary>
    public static async Task<List<string>> FeedbackPickPhotoAndroid(bool useCamera)
    {
        return await GetFeedbackPhotos(useCamera);
    }

    /// <summary>
    /// The first lookup for a user reads Preferences once and caches the result, including null;
    /// after that only the cache is used until SaveProfilePhoto or RemoveProfilePhotoPath changes
    /// it.
    /// </summary>
    public static string GetProfilePhotoPath(string username)
    {
        if (_profilePhotosCache.ContainsKey("ProfileImage_" + username))
        {
            return _profilePhotosCache["ProfileImage_" + username];
        }

        var savedPath = Preferences.Get("ProfileImage_" + username, null);
        if (!string.IsNullOrEmpty(savedPath))
        {
            // Only the stored file name is kept; the path is rebuilt against the current documents
            // folder.
            var file = GetFile(savedPath);
            _profilePhotosCache.Add("ProfileImage_" + username, file);
            return file;
        }

        _profilePhotosCache.Add("ProfileImage_" + username, null);
        return null;
    }

    public static void RemoveProfilePhotoPath(string username)
    {
        Microsoft.Maui.Storage.Preferences.Remove("ProfileImage_" + username);
        if (_profilePhotosCache.ContainsKey("ProfileImage_" + username))
        {
            _profilePhotosCache.Remove("ProfileImage_" + username);
        }
    }

    /// <summary>
    /// The cached value comes from GetFile, so for a path outside the documents folder it differs
    /// from the raw path written to Preferences.
    /// </summary>
    public static void SaveProfilePhoto(string username, string path)
    {
        Preferences.Set("ProfileImage_" + username, path);
        if (_profilePhotosCache.ContainsKey("ProfileImage_" + username))
        {
            _profilePhotosCache.Remove("ProfileImage_" + username);
        }

        _profilePhotosCache.Add("ProfileImage_" + username, GetFile(path));
    }

    public static void DeletePhoto(string filePath)
    {
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
    }

    /// <summary>
    /// Moves the file into the documents folder under a GUID name that keeps the extension, e.g.
    /// img.jpg becomes &lt;guid&gt;.jpg there. Any file already at the target is deleted first; on
    /// failure the error is logged and an empty string returned, which callers treat as no photo.
    /// </summary>
    private static string RenameFile(string fullPath)
    {
        try
        {
            var extension = Path.GetExtension(fullPath);
            var fileNameWithExtension = $"{Guid.NewGuid()}{extension}";
            var newFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fileNameWithExtension);
            DeletePhoto(newFilePath);
            File.Move(fullPath, newFilePath);
            return newFilePath;
        }
        catch (Exception exception)
        {
            Logger.Error(exception);
            return string.Empty;
        }
    }

    private static string GetFile(string savedPath)
    {
        var fileName = Path.GetFileName(savedPath);
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), fileName);
    }

    private static async Task<MediaFile> GetProfilePhoto(bool useCamera)
    {
        if (useCamera)
        {
            return await GetProfilePhotoFromCamera();
        }
        else
        {
            return await GetProfilePhotoFromGallery();
        }
    }

    private static async Task<List<string>> GetFeedbackPhotos(bool useCamera)
    {
        if (useCamera)
        {
            return await GetFeedbackPhotosFromCamera();
        }
        else
        {
            return await GetFeedbackPhotosFromGallery();
        }
    }

    /// <summary>
    /// Uses the front camera and returns null on any failure. A permission exception shows the
    /// camera alert when its list contains Camera, else the media alert when it contains
    /// StoragePermission; other exceptions are logged and show the generic error notification.
    /// </summary>
    private static async Task<MediaFile> GetProfilePhotoFromCamera()
    {
        var commonService = Mvx.IoCProvider.Resolve<ICommonService>();
        var media = Mvx.IoCProvider.Resolve<IMedia>();
        MediaFile file = null;
        try
        {
            file = await media.TakePhotoAsync(new StoreCameraMediaOptions { Directory = "Profile", Name = $"{Guid.NewGuid()}.jpg", PhotoSize = Plugin.Media.Abstractions.Enums.PhotoSize.Full, CompressionQuality = 90, DefaultCamera = Plugin.Media.Abstractions.Enums.CameraDevice.Front, SaveMetaData = true });
        }
        catch (MediaPermissionException ex)
        {
            Logger.Error(ex);
            if (ex.Permissions?.Contains("Camera") == true)
            {
                await AskForCameraPermission(commonService);
            }
            else if (ex.Permissions?.Contains("StoragePermission") == true)
            {
                await AskForMediaLibraryPermission(commonService);
            }
        }
        catch (Exception exception)
        {
            Logger.Error(exception);
            await commonService.NotificationService.UnknownErrorAsync();
        }

        return file;
    }

    /// <summary>
    /// Unlike the camera path, a non-permission failure is only logged without notifying the user;
    /// a permission failure shows the media-library alert.
    /// </summary>
    private static async Task<MediaFile> GetProfilePhotoFromGallery()
    {
        var commonService = Mvx.IoCProvider.Resolve<ICommonService>();
        var media = Mvx.IoCProvider.Resolve<IMedia>();
        MediaFile file = null;
        try
        {
            file = await media.PickPhotoAsync(new PickMediaOptions { PhotoSize = Plugin.Media.Abstractions.Enums.PhotoSize.Full, CompressionQuality = 90, SaveMetaData = true });
        }
        catch (MediaPermissionException ex)
        {
            Logger.Error(ex);
            await AskForMediaLibraryPermission(commonService);
            return file;
        }
        catch (Exception exception)
        {
            Logger.Error(exception);
            return file;
        }

        return file;
    }

    private static async Task<List<string>> GetFeedbackPhotosFromCamera()
    {
        var mediaFileLocations = new List<string>();
        var commonService = Mvx.IoCProvider.Resolve<ICommonService>();
        var media = Mvx.IoCProvider.Resolve<IMedia>();
        try
        {
            // Rear camera for feedback; the resulting list holds at most one path, empty when
            // capture is cancelled or the move fails.
            var takePhoto = await media.TakePhotoAsync(new StoreCameraMediaOptions { PhotoSize = Plugin.Media.Abstractions.Enums.PhotoSize.Full, CompressionQuality = 90, DefaultCamera = Plugin.Media.Abstractions.Enums.CameraDevice.Rear, SaveMetaData = true });
            if (string.IsNullOrEmpty(takePhoto?.Path))
            {
                return mediaFileLocations;
            }

            var fullPath = RenameFile(takePhoto.Path);
            if (!string.IsNullOrEmpty(fullPath))
            {
                mediaFileLocations.Add(fullPath);
            }
        }
        catch (MediaPermissionException ex)
        {
            Logger.Error(ex);
            if (ex.Permissions?.Contains("Camera") == true)
            {
                await AskForCameraPermission(commonService);
            }
            else if (ex.Permissions?.Contains("StoragePermission") == true)
            {
                await AskForMediaLibraryPermission(commonService);
            }
        }
        catch (Exception exception)
        {
            Logger.Error(exception);
            await commonService.NotificationService.UnknownErrorAsync();
        }

        return mediaFileLocations;
    }

    private static async Task<List<string>> GetFeedbackPhotosFromGallery()
    {
        var mediaFileLocations = new List<string>();
        var media = Mvx.IoCProvider.Resolve<IMedia>();
        var commonService = Mvx.IoCProvider.Resolve<ICommonService>();
        List<MediaFile> mediaFiles;
        try
        {
            mediaFiles = await media.PickPhotosAsync(new PickMediaOptions { PhotoSize = Plugin.Media.Abstractions.Enums.PhotoSize.Full, CompressionQuality = 90, SaveMetaData = true }, 6);
        }
        catch (MediaPermissionException ex)
        {
            Logger.Error(ex);
            await AskForMediaLibraryPermission(commonService);
            return mediaFileLocations;
        }
        catch (Exception exception)
        {
            Logger.Error(exception);
            return mediaFileLocations;
        }

        // Each picked file is moved separately; entries with no path or a failed move are skipped,
        // so the result can be shorter than the selection.
        if (mediaFiles is null || mediaFiles.Count == 0)
        {
            return mediaFileLocations;
        }

        foreach (var file in mediaFiles)
        {
            if (string.IsNullOrEmpty(file.Path))
            {
                continue;
            }

            var newLocation = RenameFile(file.Path);
            if (!string.IsNullOrEmpty(newLocation))
            {
                mediaFileLocations.Add(newLocation);
            }
        }

        return mediaFileLocations;
    }

    /// <summary>
    /// Both alert helpers show a message with an OK button that has no command and a Settings
    /// button that opens the app's settings page; they return what AlertAsync reports, which the
    /// callers here ignore.
    /// </summary>
    private static async Task<bool> AskForCameraPermission(ICommonService commonService)
    {
        Func<Task> goToSettingsFunc = () =>
        {
            AppInfo.ShowSettingsUI();
            return Task.CompletedTask;
        };

        var buttons = new List<PopoverButtonConfig>
        {
            new PopoverButtonConfig(LanguageExtensions.GetTranslated("PhotoHelper.Ok"), PopoverButtonActionType.Primary, null),
            new PopoverButtonConfig(LanguageExtensions.GetTranslated("PhotoHelper.Settings"), PopoverButtonActionType.Secondary, new AsyncCommand(goToSettingsFunc)),
        };

        return await commonService.NotificationService.AlertAsync(LanguageExtensions.GetTranslated("PhotoHelper.CameraError"), string.Empty, buttons);
    }

    private static async Task<bool> AskForMediaLibraryPermission(ICommonService commonService)
    {
        Func<Task> goToSettingsFunc = () =>
        {
            AppInfo.ShowSettingsUI();
            return Task.CompletedTask;
        };

        var buttons = new List<PopoverButtonConfig>
        {
            new PopoverButtonConfig(LanguageExtensions.GetTranslated("PhotoHelper.Ok"), PopoverButtonActionType.Primary, null),
            new PopoverButtonConfig(LanguageExtensions.GetTranslated("PhotoHelper.Settings"), PopoverButtonActionType.Secondary, new AsyncCommand(goToSettingsFunc)),
        };

        return await commonService.NotificationService.AlertAsync(LanguageExtensions.GetTranslated("PhotoHelper.MediaError"), string.Empty, buttons);

    }

    private static async Task<string> GetPhotoInputAction()
    {
        // The cancel label goes in the second argument when App.RuntimePlatform equals its default
        // value and in the third otherwise; the tapped button's text is returned for comparison
        // with the translated Camera and Gallery labels.
        var action = await Acr.UserDialogs.UserDialogs.Instance.ActionSheetAsync(
            LanguageExtensions.GetTranslated("PhotoHelper.Choose"),
            App.RuntimePlatform == default ? LanguageExtensions.GetTranslated("PhotoHelper.Cancel") : string.Empty,
            App.RuntimePlatform == default ? null : LanguageExtensions.GetTranslated("PhotoHelper.Cancel"),
            default,
            LanguageExtensions.GetTranslated("PhotoHelper.Camera"), LanguageExtensions.GetTranslated("PhotoHelper.Gallery")
        );

        return action;
    }
}
