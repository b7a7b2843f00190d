/*
 * A row in the carpool chat list that shows a title, an unread-message marker and a bottom
 * separator. Initialize looks up the three child views once from the inflated layout, and
 * UpdateData sets them on each bind.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;

namespace MelriFen.Android.Views.Carpool.Chat
{
    public class CarpoolChatListItemView : ConstraintLayout
    {
        private TextView _title;
        private FrameLayout _separator;
        private CachedImage _chatIconEllipse;

        public CarpoolChatListItemView(Context context) : base(context) => Initialize(context);

        public CarpoolChatListItemView(Context context, IAttributeSet attrs) : base(context, attrs) => Initialize(context);

        public CarpoolChatListItemView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) => Initialize(context);

        /// <summary>
        /// The separator is hidden when isLast is true, so the final row has no trailing line; the
        /// unread marker is visible only when hasUnreadMessage is true.
        /// </summary>
        public void UpdateData(string title, bool hasUnreadMessage, bool isLast = false)
        {
            _title.Text = title;
            _separator.Visibility = isLast ? ViewStates.Gone : ViewStates.Visible;
            _chatIconEllipse.Visibility = hasUnreadMessage ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.carpool_chat_list_item, this);
            _title = view.FindViewById<TextView>(Resource.Id.userAction);
            _separator = view.FindViewById<FrameLayout>(Resource.Id.separator);
            _chatIconEllipse = view.FindViewById<CachedImage>(Resource.Id.chatIconEllipse);
        }
    }
}
