/*
 * Shows error, success, progress, info and alert popovers one at a time through the popover
 * service. Each show path checks the shared stack, pushes an entry, loads and fills a popover view
 * model, and hands it to ShowAndPopAsync, which awaits the popover and pops the entry afterwards.
 * While an entry is present, any further request returns false at once and is not queued. The
 * ApiResponse overload of ErrorAsync turns a failed API response into one of these error popovers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Popover;

namespace MelriFen.Core.Services.Internal.Notification;

public class NotificationService : INotificationService
{
    private const string UnknownErrorLogKey = "UnkwownErrorPopover";

    private readonly IPopoverService _popoverService;

    /// <summary>
    /// Serves only as a busy gate: an entry is pushed just after CanShowNewNotification finds the
    /// stack empty, so it marks an open popover, and the pushed value is never read.
    /// </summary>
    private readonly Stack<int> _notificationStack;

    public NotificationService(IPopoverService popoverService)
    {
        _popoverService = popoverService;

        _notificationStack = new Stack<int>();
    }

    public Task<bool> ErrorAsync(string title, string message)
    {
        return ErrorAsync(title, message, null);
    }

    public Task<bool> ErrorAsync(string message)
    {
        return ErrorAsync(string.Empty, message, null);
    }

    /// <summary>
    /// Builds a primary first button, labelled with the translated OK text when btn1Text is null,
    /// and adds a secondary second button only when btn2Text is non-empty; for example, a null
    /// btn2Text gives a one-button alert.
    /// </summary>
    public Task<bool> DialogAsync(string headerText, string contentText, MvvmCross.Commands.IMvxCommand btn1Command, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, MvvmCross.Commands.IMvxCommand btn2Command = null, string btn1Color = null)
    {
        var buttons = new List<PopoverButtonConfig>
        {
            new PopoverButtonConfig(btn1Text ?? "NotificationsOk".GetTranslated(), PopoverButtonActionType.Primary, ToAsyncCommand(btn1Command), true)
        };
        if (!string.IsNullOrEmpty(btn2Text))
        {
            buttons.Add(new PopoverButtonConfig(btn2Text, PopoverButtonActionType.Secondary, ToAsyncCommand(btn2Command), false));
        }

        return AlertAsync(headerText, contentText, buttons);
    }

    /// <summary>
    /// Wraps an MvvmCross command for the popover: async commands are awaited, others run through
    /// Execute, and a null command yields a command that does nothing.
    /// </summary>
    private static AsyncCommand ToAsyncCommand(MvvmCross.Commands.IMvxCommand command)
    {
        return new AsyncCommand(async () =>
        {
            if (command is MvvmCross.Commands.IMvxAsyncCommand asyncCommand)
            {
                await asyncCommand.ExecuteAsync();
            }
            else
            {
                command?.Execute();
            }
        });
    }

    /// <summary>
    /// Returns false without showing anything when another notification is open. A supplied command
    /// replaces the view model's default buttons with a single primary OK button bound to that
    /// command.
    /// </summary>
    public async Task<bool> ErrorAsync(string title, string message, AsyncCommand? command)
    {
        if (!CanShowNewNotification())
        {
            return false;
        }

        _notificationStack.Push(0);

        var viewModel = ViewModelLoader.Load<ErrorPopoverViewModel>();
        viewModel.ErrorTitle = title;
        viewModel.ErrorMessage = message;

        if (command != null)
        {
            viewModel.ClearButtons();
            viewModel.AddActionButton(new PopoverButtonConfig(
                title: "NotificationsOk".GetTranslated(),
                actionType: PopoverButtonActionType.Primary,
                command: command));
        }

        return await ShowAndPopAsync(viewModel);
    }

    /// <summary>
    /// Picks one popover by checking, in order, for a required upgrade, a server message, a
    /// timeout, and otherwise an unknown error. The caller attributes supply the calling member,
    /// file and line for logging.
    /// </summary>
    public async Task<bool> ErrorAsync(
        ApiResponse apiResponse,
        [CallerMemberName] string callerName = "",
        [CallerFilePath] string sourceFilePath = "",
        [CallerLineNumber] int sourceLineNumber = 0)
    {
        if (apiResponse.IsUpgradeRequired)
        {
            // The upgrade popover's only button opens the app store.
            var command = new AsyncCommand(async () => await AppOpener.OpenAppStore());

            return await ErrorAsync(
                title: "VersionTooOldWarningTitle".GetTranslated(),
                message: "VersionTooOldWarning".GetTranslated(),
                command: command);
        }

        // Both fields must be non-blank; the server Message becomes the title and the translated
        // MessageKey becomes the body.
        if (!string.IsNullOrWhiteSpace(apiResponse.Message) && !string.IsNullOrWhiteSpace(apiResponse.MessageKey))
        {
            return await ErrorAsync(apiResponse.Message, apiResponse.MessageKey.GetTranslatedApiErrorKey());
        }

        if (apiResponse.Exception != null)
        {
            // The exception is logged before the timeout check, so timeouts are logged too, while
            // upgrade and server-message responses return earlier without logging.
            Logger.Error(apiResponse.Exception, callerName, sourceFilePath, sourceLineNumber);
        }

        if (apiResponse.Exception is TimeoutException)
        {
            return await ErrorAsync(
                title: "NotificationsTimeoutExceptionTitle".GetTranslated(),
                message: "NotificationsTimeoutExceptionMessage".GetTranslated());
        }

        return await UnknownErrorAsync(callerName, sourceFilePath, sourceLineNumber);
    }

    public async Task<bool> UnknownErrorAsync(
        [CallerMemberName] string callerName = "",
        [CallerFilePath] string sourceFilePath = "",
        [CallerLineNumber] int sourceLineNumber = 0)
    {
        MelriFen.Core.Utils.Logger.Error(UnknownErrorLogKey, callerName, sourceFilePath, sourceLineNumber);

        return await ErrorAsync(
            title: "NotificationsUnknownError".GetTranslated(),
            message: "NotificationsUnknownErrorMessage".GetTranslated());
    }

    /// <summary>
    /// The single text is used as the title, with an empty message.
    /// </summary>
    public Task<bool> InfoAsync(string text)
        => AlertAsync(text, string.Empty);

    public Task<bool> InfoAsync(string title, string message)
        => AlertAsync(title, message);

    public async Task<bool> SuccessAsync(string title, string message)
    {
        if (!CanShowNewNotification())
        {
            return false;
        }

        _notificationStack.Push(0);

        var viewModel = ViewModelLoader.Load<SuccessPopoverViewModel>();
        viewModel.SuccessTitle = title;
        viewModel.SuccessMessage = message;

        return await ShowAndPopAsync(viewModel);
    }

    public async Task<bool> ProgressAsync(string title, string message, Task task)
    {
        if (!CanShowNewNotification())
        {
            return false;
        }

        _notificationStack.Push(0);

        var viewModel = ViewModelLoader.Load<ProgressPopoverViewModel>();
        viewModel.Initialize(title, message, task);

        return await ShowAndPopAsync(viewModel);
    }

    /// <summary>
    /// With null buttons, the view model keeps the buttons it has by default; otherwise each config
    /// is added in list order.
    /// </summary>
    public async Task<bool> AlertAsync(string title, string message, List<PopoverButtonConfig>? buttons)
    {
        if (!CanShowNewNotification())
        {
            return false;
        }

        _notificationStack.Push(0);

        var viewModel = ViewModelLoader.Load<AlertPopoverViewModel>();
        viewModel.AlertTitle = title;
        viewModel.AlertMessage = message;

        if (buttons == null)
        {
            return await ShowAndPopAsync(viewModel);
        }
        else
        {
            foreach (var button in buttons)
            {
                viewModel.AddActionButton(button);
            }

            return await ShowAndPopAsync(viewModel);
        }
    }

    /// <summary>
    /// Gives info popovers a single secondary OK button with no command.
    /// </summary>
    private Task<bool> AlertAsync(string title, string message)
    {
        var buttons = new List<PopoverButtonConfig>()
        {
            new PopoverButtonConfig(
                title: "NotificationsOk".GetTranslated(),
                actionType: PopoverButtonActionType.Secondary,
                command: null)
        };

        return AlertAsync(title, message, buttons);
    }

    private async Task<bool> ShowAndPopAsync(BaseStatefulPopoverViewModel viewModel)
    {
        try
        {
            // The bool result comes straight from the popover service.
            return await _popoverService.ShowFloatingStatefulPopover(viewModel);
        }
        finally
        {
            // Runs even if the popover throws, so the stack is emptied for later notifications.
            _notificationStack.Pop();
        }
    }

    private bool CanShowNewNotification()
    {
        if (_notificationStack.Count > 0)
        {
            return false;
        }

        return true;
    }
}
