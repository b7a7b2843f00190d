/*
 * Shows a translated finish-trip prompt in a bottom sheet and reports the user's choice through a
 * task the caller supplies. The result is true only when the action button was pressed and false
 * on any other close. Both buttons end in Dismiss, which completes the task before the sheet
 * closes.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using MelriFen.Core.Extensions;
using System.Threading.Tasks;

namespace MelriFen.Android.Controls.Popup
{
    public class FinishTripPopover : BasePopover
    {
        /// <summary>
        /// Owned by the caller and completed in Dismiss; a second dismissal keeps the first result.
        /// </summary>
        private readonly TaskCompletionSource<bool> _lockAndFinishTcs;
        /// <summary>
        /// Stays false unless the action button sets it, so any other route into Dismiss reports
        /// false.
        /// </summary>
        private bool _finishTrip;

        public FinishTripPopover(Activity activity, TaskCompletionSource<bool> lockAndFinishTcs) : base(activity, Resource.Style.FullscreenDialogTheme)
        {
            _lockAndFinishTcs = lockAndFinishTcs;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.SetContentView(Resource.Layout.item_lock_and_finish_popover);
            Initialize();
        }

        private void Initialize()
        {
            var title = this.FindViewById<TextView>(Resource.Id.finish_popover_title);
            title.Text = "FinishTripPopover.Title".GetTranslated();

            var infoTextView = this.FindViewById<TextView>(Resource.Id.txv_carclosing_info);
            infoTextView.Text = "FinishTripPopover.InfoLabel".GetTranslated();

            var btnAction = this.FindViewById<MainButton>(Resource.Id.btn_f_action);
            btnAction.Click += (_, __) =>
            {
                // Must be set before Dismiss, because Dismiss reads this flag to choose the
                // result.
                _finishTrip = true;
                Dismiss();
            };

            var tvBtnTitle = this.FindViewById<TextView>(Resource.Id.tv_f_action);
            tvBtnTitle.Text = "FinishTripPopover.ButtonTitle".GetTranslated();

            var btnClose = FindViewById<ImageButton>(Resource.Id.btn_close);
            btnClose.Click += (_, __) => Dismiss();
        }

        public override void Dismiss()
        {
            // The task is completed first, so an awaiting caller sees the result even though the
            // base dismissal runs afterwards.
            _lockAndFinishTcs.TrySetResult(_finishTrip);
            base.Dismiss();
        }
    }
}
