// Stand-in for Acr.UserDialogs: dialogs go to the phone, which shows them (for now: prints them) and
// takes the user's answer through the hook that the device stand-in sets.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public static partial class UserDialogs
    {
        public static UserDialogsImpl Instance { get; } = new();

        /// <summary>
        /// Hook for the device stand-in: shows an action sheet (its title, then its buttons in order: the
        /// choices, the destructive one, the cancel one, each when given) and returns the text of the button
        /// chosen. None set: the sheet is dismissed, which answers the cancel text.
        /// </summary>
        public static Func<string, string[], Task<string>> ChooseAction { get; set; }
    }

    public class UserDialogsImpl
    {
        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            var all = buttons.Append(destructive).Append(cancel).Where(b => !string.IsNullOrEmpty(b)).ToArray();
            Console.WriteLine($"[device] action sheet: {title} [{string.Join(" | ", all)}]");
            return UserDialogs.ChooseAction?.Invoke(title, all) ?? Task.FromResult(cancel);
        }

        public void Toast(string message) => Console.WriteLine($"[device] toast: {message}");
    }
}
