/*
 * Shows modal popups (info, success, error, plain and button dialogs, and item lists) on the UI
 * thread and returns a Task<bool> that finishes with the popup's own result. Every public method
 * takes the same path: it moves onto the main thread, asks CreatePopup for a PopupDialog of the
 * wanted type, starts it with ShowAsync, and then pops the stack entry that CreatePopup pushed.
 * The shared _notificationStack acts as a guard. While it holds an entry, CreatePopup returns null
 * and the caller gets false without any popup being shown.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.Widget;
using MelriFen.Android.Controls.Popup;
using MelriFen.Android.Utils;
using MelriFen.Core.Controls.Popup.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Services.Internal;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Plugin.CurrentActivity;
using MelriFen.Core.ViewModels.Base;
using MvvmCross.ViewModels;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace MelriFen.Android
{
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// Holds the popup that is being set up. It never has more than one entry, because
        /// CreatePopup only pushes when the stack is empty and each caller pops right after calling
        /// ShowAsync.
        /// </summary>
        private readonly Stack<PopupDialog> _notificationStack;

        public NotificationService()
        {
            _notificationStack = new Stack<PopupDialog>();
        }

        public Task<bool> InfoAsync(string text, MvxAsyncCommand btn1CommandAsync = null)
        {
            // The lambda returns Task<bool>, so the Xamarin.Essentials overload that awaits the
            // inner task is used. The outer task therefore completes with the popup's result, not
            // as soon as the popup appears.
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.Info);
                if (popupDialog != null)
                {
                    // ShowAsync is started before the pop, so the guard entry covers the whole
                    // setup of this popup. The entry is removed once ShowAsync has returned its
                    // task, not when that task completes.
                    var task = popupDialog.ShowAsync(text, btn1CommandAsync);
                    _notificationStack.Pop();
                    return task;
                }

                // Reached when CreatePopup refused because another popup was being set up. The
                // caller sees false and no popup is shown.
                return Task.FromResult(false);
            });
        }

        public Task<bool> SuccessAsync(string text)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.Success);
                if (popupDialog != null)
                {
                    var task = popupDialog.ShowAsync(text);
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);
            });
        }

        /// <summary>
        /// Same as the two-argument form with no command attached.
        /// </summary>
        public Task<bool> ErrorAsync(string message)
        {
            return ErrorAsync(message, null);
        }

        public Task<bool> ErrorAsync(string message, IMvxAsyncCommand asyncCommand)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                PopupDialog popupDialog = CreatePopup(PopupType.Error);
                if (popupDialog != null)
                {
                    Task<bool> task = popupDialog.ShowAsync(message, asyncCommand);
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);
            });
        }

        public Task<bool> UnknownErrorAsync()
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.Error);
                if (popupDialog != null)
                {
                    // The text is looked up by translation key, so this always shows the same
                    // localized message.
                    var task = popupDialog.ShowAsync(LanguageExtensions.GetTranslated("NotificationsUnknownError"));
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);
            });
        }

        public Task<bool> DialogAsync(string title, string text)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.Dialog);
                if (popupDialog != null)
                {
                    var task = popupDialog.ShowAsync(text);
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);
            });
        }

        /// <summary>
        /// Takes plain Tasks for the buttons. The two overloads below take async and sync MvvmCross
        /// commands and otherwise run the same steps.
        /// </summary>
        public Task<bool> DialogAsync(string headerText, string contentText, Task btn1Task,
            string btn1Text = null, string btn1LoadingText = null,
            string btn2Text = null, string btn2LoadingText = null, Task btn2Task = null, string btn1Color = null)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.Dialog);
                if (popupDialog != null)
                {
                    var task = popupDialog.ShowAsync(contentText, btn1Task, btn1Text, btn1LoadingText, 
                        btn2Text, btn2LoadingText, btn2Task);
                    // The color is applied after ShowAsync has been called on the same dialog.
                    // btn1Color is forwarded as given, including null.
                    popupDialog.SetFirstButtonBackgroundColor(btn1Color);
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);

            });
        }

        public Task<bool> DialogAsync(string headerText, string contentText, IMvxAsyncCommand btn1CommandAsync,
            string btn1Text = null, string btn1LoadingText = null,
            string btn2Text = null, string btn2LoadingText = null, IMvxAsyncCommand btn2CommandAsync = null, string btn1Color = null)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.Dialog);
                if (popupDialog != null)
                {
                    var task = popupDialog.ShowAsync(contentText, btn1CommandAsync, btn1Text, btn1LoadingText,
                        btn2Text, btn2LoadingText, btn2CommandAsync);
                    popupDialog.SetFirstButtonBackgroundColor(btn1Color);
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);

            });
        }

        public Task<bool> DialogAsync(string headerText, string contentText, IMvxCommand btn1Command,
            string btn1Text = null, string btn1LoadingText = null,
            string btn2Text = null, string btn2LoadingText = null, IMvxCommand btn2Command = null, string btn1Color = null)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.Dialog);
                if (popupDialog != null)
                {
                    var task = popupDialog.ShowAsync(contentText, btn1Command, btn1Text, btn1LoadingText,
                        btn2Text, btn2LoadingText, btn2Command);
                    popupDialog.SetFirstButtonBackgroundColor(btn1Color);
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);

            });
        }

        /// <summary>
        /// Shows a list of string pairs under contentText, with a single button whose text is
        /// btn1Text.
        /// </summary>
        public Task<bool> ItemsDialogAsync(string contentText, MvxObservableCollection<Tuple<string, string>> items,
            string btn1Text = null)
        {
            return MainThread.InvokeOnMainThreadAsync(() =>
            {
                var popupDialog = CreatePopup(PopupType.ItemsList);
                if (popupDialog != null)
                {
                    // The items are handed to the dialog before ShowAsync runs, so the list is in
                    // place when the popup starts.
                    popupDialog.SetItemList(items);
                    var task = popupDialog.ShowAsync(contentText, btn1Text);
                    _notificationStack.Pop();
                    return task;
                }

                return Task.FromResult(false);
            });
        }

        /// <summary>
        /// Returns a new dialog bound to the current foreground activity and records it on the
        /// stack, or returns null if a dialog is already recorded. Callers must pop after using a
        /// non-null result, or every later call will return null.
        /// </summary>
        private PopupDialog CreatePopup(PopupType type)
        {
            if (_notificationStack.Count > 0)
                return null;

            var dialog = new PopupDialog(CrossCurrentActivity.Current.Activity, type);

            _notificationStack.Push(dialog);

            return dialog;
        }
    }
}
