using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MelriFen.Api.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Models;

namespace MelriFen.Core.Services.Internal.Notification
{
    /// <summary>
    /// User dialogs: alerts, info, success, progress and errors.
    /// </summary>
    public interface INotificationService
    {
        /// <summary>
        /// Buttons are set by the caller as popover configs.
        /// </summary>
        Task<bool> AlertAsync(string title, string message, List<PopoverButtonConfig> buttons);

        Task<bool> InfoAsync(string text);

        Task<bool> InfoAsync(string title, string message);

        Task<bool> SuccessAsync(string title, string message);

        /// <summary>
        /// Shows progress while the given task runs.
        /// </summary>
        Task<bool> ProgressAsync(string title, string message, Task task);

        Task<bool> ErrorAsync(string title, string message);

        /// <summary>
        /// An error with only a message and no title.
        /// </summary>
        Task<bool> ErrorAsync(string message);

        /// <summary>
        /// A dialog of up to two buttons; each runs its command, if any, when tapped. The loading
        /// texts and colour are not shown by the popover.
        /// </summary>
        Task<bool> DialogAsync(string headerText, string contentText, MvvmCross.Commands.IMvxCommand btn1Command, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, MvvmCross.Commands.IMvxCommand btn2Command = null, string btn1Color = null);

        /// <summary>
        /// The command lets the error dialog offer an action.
        /// </summary>
        Task<bool> ErrorAsync(string title, string message, AsyncCommand command);

        /// <summary>
        /// Caller attributes fill in automatically; do not pass them by hand.
        /// </summary>
        Task<bool> ErrorAsync(
            ApiResponse apiResponse, 
            [CallerMemberName] string callerName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0);

        /// <summary>
        /// Same caller capture for errors with no API response.
        /// </summary>
        Task<bool> UnknownErrorAsync(
            [CallerMemberName] string callerName = "", 
            [CallerFilePath] string sourceFilePath = "", 
            [CallerLineNumber] int sourceLineNumber = 0);
    }
}
