/*
 * Shows a modal progress popover with an optional title and subtitle that closes itself when a
 * given task finishes. OnCreate inflates the layout, then Initialize fills the texts and attaches
 * a continuation to the task. That continuation dismisses the popover on the main thread and
 * completes the passed completion source with true, so callers can await the dismissal.
 */
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.Essentials;
using ProgressBar = Android.Widget.ProgressBar;

namespace MelriFen.Android.Controls.Popup
{
    public class ProgressPopover : BasePopover
    {
        private readonly Task _task;
        private readonly string _titleText;
        private readonly string _subTitleText;
        private readonly TaskCompletionSource<bool> _dismissTcs;

        public ProgressPopover(Activity? activity, string title, string subtitle, Task task, TaskCompletionSource<bool> dismissTcs)
            : base(activity!, Resource.Style.MyProgressDialogTheme)
        {
            _titleText = title;
            _subTitleText = subtitle;
            _task = task;
            _dismissTcs = dismissTcs;

            // Dragging and cancel gestures cannot close it, so closing is left to the task
            // continuation.
            Behavior.Draggable = false;
            SetCancelable(false);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.dialog_progress);

            Initialize();
        }

        private void Initialize()
        {
            var title = (TextView?)FindViewById(Resource.Id.txt_progress_title);
            var subTitle = (TextView?)FindViewById(Resource.Id.txt_progress_subtitle);

            // A null or empty text collapses its view with Gone, so it takes no space.
            title.Visibility = string.IsNullOrEmpty(_titleText) ? ViewStates.Gone : ViewStates.Visible;
            subTitle.Visibility = string.IsNullOrEmpty(_subTitleText) ? ViewStates.Gone : ViewStates.Visible;

            title.Text = _titleText;
            subTitle.Text = _subTitleText;

            // ContinueWith fires on success, fault or cancellation alike. The dismissal is sent to
            // the main thread because the continuation may run on a pool thread.
            _task.ContinueWith(t => MainThread.BeginInvokeOnMainThread(DismissView));
        }

        private void DismissView()
        {
            Dismiss();

            // TrySetResult does not throw if the source is already completed.
            _dismissTcs.TrySetResult(true);
        }
    }
}
