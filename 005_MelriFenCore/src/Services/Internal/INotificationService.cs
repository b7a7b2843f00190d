/*
 * Contract for showing info, success, error and custom dialogs. Every member is awaitable and
 * returns a bool. The DialogAsync overloads take button actions in different forms, and most
 * button texts and the second button are optional.
 */
using MvvmCross.Commands;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal
{
    public interface INotificationService
    {
        /// <summary>
        /// The info dialog takes an optional async command for its button.
        /// </summary>
        Task<bool> InfoAsync(string text, MvxAsyncCommand btn1CommandAsync = null);

        Task<bool> SuccessAsync(string text);

        Task<bool> ErrorAsync(string message);
        Task<bool> ErrorAsync(string message, IMvxAsyncCommand asyncCommand);

        /// <summary>
        /// Display an unknown error dialog to user.
        /// </summary>
        Task<bool> UnknownErrorAsync();

        Task<bool> DialogAsync(string title, string text);
        /// <summary>
        /// Button actions are passed here as already created Tasks; the next two overloads take
        /// async and synchronous commands instead.
        /// </summary>
        Task<bool> DialogAsync(string headerText, string contentText, Task btn1Task, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, Task btn2Task = null, string btn1Color = null);
        Task<bool> DialogAsync(string headerText, string contentText, IMvxAsyncCommand btn1CommandAsync, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, IMvxAsyncCommand btn2CommandAsync = null, string btn1Color = null);
        Task<bool> DialogAsync(string headerText, string contentText, IMvxCommand btn1Command, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, IMvxCommand btn2Command = null, string btn1Color = null);
        /// <summary>
        /// Each item is a pair of two strings, shown with a single optional button text.
        /// </summary>
        Task<bool> ItemsDialogAsync(string contentText, MvvmCross.ViewModels.MvxObservableCollection<System.Tuple<string, string>> items, string btn1Text = null);
    }
}
