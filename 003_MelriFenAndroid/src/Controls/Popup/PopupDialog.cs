/*
 * A plain Android dialog with five layouts chosen by PopupType at construction: info,
 * confirmation, error, yes/no binary, and dynamic info that lists label/value rows. A caller uses
 * one ShowAsync overload, which stores the text plus an optional Task, async command or command
 * for each button. It then shows the dialog and returns a task that resolves true for the first
 * button and false for the second. OnCreate inflates the layout and wires handlers from those
 * stored fields, so they must be set before Show. The back button is ignored and outside touches
 * do not cancel.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace MelriFen.Android.Controls.Popup
{
    public class PopupDialog : Dialog
    {
        /// <summary>
        /// Chooses the layout in OnCreate and decides whether SetItemList does anything.
        /// </summary>
        private readonly PopupType _notificationType;
        /// <summary>
        /// Replaced on each ShowAsync call. The handlers use SetResult, which throws if this task
        /// is already complete.
        /// </summary>
        private TaskCompletionSource<bool> _tcs;

        private string _contentText;
        private string _btn1Text;
        private string _btn2Text;
        private string _btn1LoadingText;
        private string _btn2LoadingText;

        /// <summary>
        /// Each ShowAsync overload sets only its own kind of button work and clears none of the
        /// others, so values stored by an earlier call on the same instance stay in place.
        /// </summary>
        private Task _btn1Task;
        private Task _btn2Task;
        private IMvxAsyncCommand _btn1CommandAsync;
        private IMvxAsyncCommand _btn2CommandAsync;
        private IMvxCommand _btn1Command;
        private IMvxCommand _btn2Command;
        private WhiteButton _okButton;
        private MainButton _yesButton;
        private WhiteButton _cancelButton;
        private TextView _contentTextView;
        private ProgressBar _loadingItemsProgressBar;
        private ScrollView _itemsScrollView;
        private LinearLayout _itemsLinearLayout;

        public PopupDialog(Activity activity, PopupType popupType) : base(activity)
        {
            _notificationType = popupType;
        }

        public void SetItemList(MvxObservableCollection<Tuple<string, string>> items)
        {
            // Only DynamicInfo has a list; every other type returns without subscribing.
            if(_notificationType != PopupType.DynamicInfo)
                return;

            // The handler uses views found in OnCreate, so the collection must not change before
            // the dialog is created.
            items.CollectionChanged += (s, a) =>
            {
                // The first change of any kind hides the spinner for good. After that, an empty
                // list shows the content text as its message and a non-empty list shows the rows.
                _loadingItemsProgressBar.Visibility = ViewStates.Gone;
                _contentTextView.Visibility = items.Count == 0 ? ViewStates.Visible : ViewStates.Invisible;
                _itemsScrollView.Visibility = items.Count != 0 ? ViewStates.Visible : ViewStates.Invisible;

                if(items.Count != 0)
                {
                    // Every change rebuilds all rows from the whole collection rather than
                    // patching them.
                    _itemsLinearLayout.RemoveAllViews();

                    foreach(var item in items)
                    {
                        // Each row shows Item1 as a 15dp label, then Item2 as a 21dp value 4dp to
                        // its right, centered in a full-width horizontal layout.
                        var parent = new LinearLayout(Context);
                        parent.LayoutParameters = new LinearLayout.LayoutParams(
                            LinearLayout.LayoutParams.MatchParent,
                            LinearLayout.LayoutParams.WrapContent);
                        parent.SetGravity(GravityFlags.Center);
                        parent.Orientation = Orientation.Horizontal;

                        var tel = new TextView(Context);
                        tel.LayoutParameters = new LinearLayout.LayoutParams(
                            LinearLayout.LayoutParams.WrapContent,
                            LinearLayout.LayoutParams.WrapContent);
                        tel.SetTextColor(Color.ParseColor("#1E1E1E"));
                        tel.SetTextSize(ComplexUnitType.Dip, 15);
                        tel.Text = item.Item1;
                        var num = new TextView(Context);
                        num.LayoutParameters = new LinearLayout.LayoutParams(
                            LinearLayout.LayoutParams.WrapContent,
                            LinearLayout.LayoutParams.WrapContent);
                        (num.LayoutParameters as LinearLayout.LayoutParams).SetMargins(Utils.DensityHelper.DpToPx(4, Context), 0, 0, 0);
                        num.SetTextColor(Color.ParseColor("#1E1E1E"));
                        num.SetTextSize(ComplexUnitType.Dip, 21);
                        num.Text = item.Item2;

                        parent.AddView(tel);
                        parent.AddView(num);
                        _itemsLinearLayout.AddView(parent);
                    }
                }
            };
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The no-title feature has to be requested before SetContentView for it to take
            // effect.
            this.RequestWindowFeature((int)WindowFeatures.NoTitle);
            Window.SetBackgroundDrawableResource(Resource.Drawable.transparent);
            // Together with the empty OnBackPressed, this leaves only the buttons, or detaching
            // from the window, to close the dialog.
            SetCanceledOnTouchOutside(false);

            // Any button text that ShowAsync received as null falls back to a translated default;
            // Error also falls back for the message.
            switch(_notificationType)
            {
                case PopupType.Info:
                    SetContentView(Resource.Layout.i_info_popup);

                    _contentTextView = FindViewById<TextView>(Resource.Id.item_info_text);
                    _okButton = FindViewById<WhiteButton>(Resource.Id.item_ok_btn);

                    _contentTextView.Text = _contentText;
                    _okButton.Text = _btn1Text ?? "NotificationsOk".GetTranslated();
                    _okButton.Click += OkButton_Click;
                    break;
                case PopupType.Confirmation:
                    SetContentView(Resource.Layout.i_confirmation_popup);

                    _contentTextView = FindViewById<TextView>(Resource.Id.item_confirm_text);
                    _okButton = FindViewById<WhiteButton>(Resource.Id.item_ok_btn);

                    _contentTextView.Text = _contentText;
                    _okButton.Text = _btn1Text ?? "NotificationsOk".GetTranslated();
                    _okButton.Click += OkButton_Click;
                    break;
                case PopupType.Error:
                    SetContentView(Resource.Layout.i_error_popup);

                    _contentTextView = FindViewById<TextView>(Resource.Id.item_error_text);
                    _okButton = FindViewById<WhiteButton>(Resource.Id.item_ok_btn);

                    _contentTextView.Text = _contentText ?? "ServerError".GetTranslated();
                    _okButton.Text = _btn1Text ?? "NotificationsOk".GetTranslated();
                    _okButton.Click += OkButton_Click;
                    break;
                // The first button maps to Yes and true, the second to Cancel and false.
                case PopupType.Binary:
                    SetContentView(Resource.Layout.i_binary_popup);

                    _contentTextView = FindViewById<TextView>(Resource.Id.item_binary_text);
                    _yesButton = FindViewById<MainButton>(Resource.Id.item_yes_btn);
                    _cancelButton = FindViewById<WhiteButton>(Resource.Id.item_cancel_btn);

                    _contentTextView.Text = _contentText;
                    _yesButton.Text = _btn1Text ?? "NotificationsYes".GetTranslated();
                    _yesButton.Click += YesButton_Click;

                    _cancelButton.Text = _btn2Text ?? "NotificationsNo".GetTranslated();
                    _cancelButton.Click += CancelButton_Click;
                    break;

                case PopupType.DynamicInfo:
                    SetContentView(Resource.Layout.i_dynamic_info_popup);
                    _contentTextView = FindViewById<TextView>(Resource.Id.item_info_text);
                    _okButton = FindViewById<WhiteButton>(Resource.Id.item_ok_btn);
                    _loadingItemsProgressBar = FindViewById<ProgressBar>(Resource.Id.item_loading_data);
                    _itemsScrollView = FindViewById<ScrollView>(Resource.Id.item_scroll_view);
                    _itemsLinearLayout = FindViewById<LinearLayout>(Resource.Id.item_linear_layout);

                    // Both start hidden; only the handler added by SetItemList reveals one of
                    // them.
                    _contentTextView.Visibility = ViewStates.Invisible;
                    _itemsScrollView.Visibility = ViewStates.Invisible;
                    _contentTextView.Text = _contentText;
                    _okButton.Text = _btn1Text ?? "NotificationsClose".GetTranslated();
                    _okButton.Click += OkButton_Click;
                    break;
            }
        }

        /// <summary>
        /// Resolves true and closes at once. The async command is started but not awaited, so it
        /// may still be running after the dialog closes. An exception from the sync command or
        /// SetResult is logged and the dialog stays open.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                _btn1CommandAsync?.ExecuteAsync();
                _btn1Command?.Execute();

                _tcs.SetResult(true);
                Dismiss();
            }
            catch(Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// async void, so exceptions are caught here and logged. If one is thrown, the buttons are
        /// enabled again, so the work can be tried again or the dialog cancelled.
        /// </summary>
        private async void YesButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches to the loading text and makes both buttons unclickable so the work
                // cannot start twice or be cancelled halfway.
                _yesButton.Text = _btn1LoadingText ?? "NotificationsYes".GetTranslated();
                _yesButton.IsRunning = true;
                _yesButton.Clickable = false;
                _cancelButton.Clickable = false;
                // Each kind of work runs only if it is set, in order: the passed Task is awaited,
                // then the async command, then the command.
                if(_btn1Task != null)
                    await _btn1Task;
                if(_btn1CommandAsync != null)
                {
                    await _btn1CommandAsync.ExecuteAsync(null);
                }
                if(_btn1Command != null)
                {
                    _btn1Command.Execute();
                }
                _yesButton.Text = _btn1Text ?? "NotificationsYes".GetTranslated();
                _yesButton.IsRunning = false;
                _yesButton.Clickable = true;
                _cancelButton.Clickable = true;

                // Reached only if all the work succeeded; a failure goes to the catch block below,
                // so the task stays unresolved and the user can tap again.
                _tcs.SetResult(true);
                Dismiss();
            }
            catch(Exception ex)
            {
                Logger.Error(ex);
                _yesButton.Text = _btn1Text ?? "NotificationsYes".GetTranslated();
                _yesButton.IsRunning = false;
                _yesButton.Clickable = true;
                _cancelButton.Clickable = true;
            }
        }

        private async void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // With no work for the second button, the loading state is skipped and the dialog
                // resolves false at once.
                if(_btn2Task != null || _btn2CommandAsync != null || _btn2Command != null)
                {
                    _cancelButton.Text = _btn2LoadingText ?? "NotificationsNo".GetTranslated();
                    _cancelButton.IsRunning = true;
                    _cancelButton.Clickable = false;
                    _yesButton.Clickable = false;
                    if(_btn2Task != null)
                        await _btn2Task;
                    if(_btn2CommandAsync != null)
                    {
                        await _btn2CommandAsync.ExecuteAsync(null);
                    }
                    if(_btn2Command != null)
                    {
                        _btn2Command.Execute();
                    }
                    _cancelButton.Text = _btn2Text ?? "NotificationsNo".GetTranslated();
                    _cancelButton.IsRunning = false;
                    _cancelButton.Clickable = true;
                    _yesButton.Clickable = true;
                }

                // Runs only after any second-button work finished without throwing.
                _tcs.SetResult(false);
                Dismiss();
            }
            catch(Exception ex)
            {
                Logger.Error(ex);
                _cancelButton.Text = _btn2Text ?? "NotificationsNo".GetTranslated();
                _cancelButton.IsRunning = false;
                _cancelButton.Clickable = true;
                _yesButton.Clickable = true;
            }
        }

        /// <summary>
        /// Makes a fresh completion source, stores the texts and calls Show, which runs OnCreate on
        /// the first show and reads these fields. The other overloads store their button work first
        /// and then call this one.
        /// </summary>
        public Task<bool> ShowAsync(string contentText, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null)
        {
            _tcs = new TaskCompletionSource<bool>();

            _contentText = contentText;
            _btn1Text = btn1Text;
            _btn1LoadingText = btn1LoadingText;
            _btn2Text = btn2Text;
            _btn2LoadingText = btn2LoadingText;

            Show();
            return _tcs.Task;
        }

        /// <summary>
        /// The Tasks are only awaited by the handlers, not started, so they complete in whatever
        /// way the caller set them up.
        /// </summary>
        public Task<bool> ShowAsync(string contentText, Task btn1Task, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, Task btn2Task = null)
        {
            _btn1Task = btn1Task;
            _btn2Task = btn2Task;

            return ShowAsync(contentText, btn1Text, btn1LoadingText, btn2Text, btn2LoadingText);
        }

        public Task<bool> ShowAsync(string contentText, IMvxAsyncCommand btn1CommandAsync, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, IMvxAsyncCommand btn2CommandAsync = null)
        {
            _btn1CommandAsync = btn1CommandAsync;
            _btn2CommandAsync = btn2CommandAsync;

            return ShowAsync(contentText, btn1Text, btn1LoadingText, btn2Text, btn2LoadingText);
        }

        public Task<bool> ShowAsync(string contentText, IMvxCommand btn1Command, string btn1Text = null, string btn1LoadingText = null, string btn2Text = null, string btn2LoadingText = null, IMvxCommand btn2Command = null)
        {
            _btn1Command = btn1Command;
            _btn2Command = btn2Command;

            return ShowAsync(contentText, btn1Text, btn1LoadingText, btn2Text, btn2LoadingText);
        }

        public override void OnBackPressed()
        {
            //Do not allow to exit using back button - don't remove this !!!
        }

        /// <summary>
        /// Tints whichever first button exists: Yes for Binary, Ok for the other types. Both are
        /// looked up only in OnCreate, so before the dialog is created neither is set and nothing
        /// is tinted. SrcAtop keeps the drawable's shape and paints the color over it.
        /// Color.ParseColor throws on text it cannot parse.
        /// </summary>
        public void SetFirstButtonBackgroundColor(string hexColor)
        {
            if(string.IsNullOrEmpty(hexColor))
                return;

            if(_yesButton != null)
            {
                var background = _yesButton.Background;
                background.SetColorFilter(new PorterDuffColorFilter(Color.ParseColor(hexColor), PorterDuff.Mode.SrcAtop));
            }
            if(_okButton != null)
            {
                var background = _okButton.Background;
                background.SetColorFilter(new PorterDuffColorFilter(Color.ParseColor(hexColor), PorterDuff.Mode.SrcAtop));
            }
        }

        public override void OnDetachedFromWindow()
        {
            // Detaching also dismisses the dialog; an error from either step is logged instead of
            // thrown.
            try
            {
                base.OnDetachedFromWindow();
                Dismiss();
            }
            catch(Exception e)
            {
                Logger.Error(e);
            }
        }
    }
}
