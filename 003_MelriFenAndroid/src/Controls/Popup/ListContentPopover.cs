/*
 * Shows a title, a subtitle and a list of views built by the caller in a bottom sheet. It
 * completes a task supplied by the caller with true when the sheet closes. The close button and
 * Dismiss both go through Close, so the result is the same however the sheet is closed.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;

namespace MelriFen.Android.Controls.Popup
{
    public class ListContentPopover : BasePopover
    {
        private readonly string _title;
        private readonly string _subTitle;
        /// <summary>
        /// Added in array order to the content layout in Initialize. Android refuses to add a view
        /// that already has a parent, so these views must not be attached elsewhere.
        /// </summary>
        private readonly View[] _contentItems;
        private readonly TaskCompletionSource<bool> _dismissTcs;

        public ListContentPopover(Activity activity, string title, string subTitle, View[] contentItems, TaskCompletionSource<bool> dismissTcs) : base(activity, Resource.Style.FullscreenDialogTheme)
        {
            _title = title;
            _subTitle = subTitle;
            _contentItems = contentItems;
            _dismissTcs = dismissTcs;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.SetContentView(Resource.Layout.item_fs_list_content_popover);
            Initialize();
        }

        public override void Dismiss()
        {
            // Close calls base.Dismiss, so this override is not re-entered.
            Close();
        }

        private void Initialize()
        {
            var titleTextView = this.FindViewById<TextView>(Resource.Id.title_textview);
            titleTextView.Text = _title;
            var subTitleTextView = this.FindViewById<TextView>(Resource.Id.sub_title_textview);
            subTitleTextView.Text = _subTitle;
            var btnClose = this.FindViewById(Resource.Id.btn_close);
            btnClose.Click += (_, __) => Close();
            var linearLayout = this.FindViewById<LinearLayout>(Resource.Id.content_linear_layout);

            // Runs once per creation of the dialog; an empty array leaves the content layout
            // empty.
            foreach(var item in _contentItems)
            {
                linearLayout.AddView(item);
            }
        }

        /// <summary>
        /// TrySetResult ignores a caller's task that has already completed.
        /// </summary>
        private void Close()
        {
            _dismissTcs.TrySetResult(true);
            base.Dismiss();
        }
    }
}
