/*
 * Shows one accepted carpool request as a row with the passenger name, a chat button, a
 * more-options button and a separator line. Every constructor inflates the row layout into this
 * view and caches the four child views. UpdateData then fills those cached views, so it needs
 * construction to have found each id. It wires the two buttons to the commands it is given and
 * shows them only to the driver.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Api.Dto;
using MvvmCross.Commands;
using ConstraintLayout = AndroidX.ConstraintLayout.Widget.ConstraintLayout;
using TextView = Android.Widget.TextView;

namespace MelriFen.Android.Views.Carpool
{
    public class CarpoolAcceptedRequestView : ConstraintLayout
    {
        private ImageButton _moreBtn;
        private ImageButton _chatBtn;
        private TextView _title;
        private FrameLayout _separator;

        public CarpoolAcceptedRequestView(Context context) :
            base(context)
        {
            Initialize(context);
        }

        public CarpoolAcceptedRequestView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize(context);
        }

        public CarpoolAcceptedRequestView(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// When isDriver is false, both buttons stay in the layout. Alpha 0 hides them and Enabled
        /// false stops taps, so the row keeps its size. The chat command gets the whole request,
        /// while the more command gets only its RequestId. A null command makes the tap do nothing.
        /// </summary>
        public void UpdateData(CarpoolRequestDto item,
            IMvxCommand<int> moreCommand,
            IMvxCommand<CarpoolRequestDto> openDirectChatCommand,
            bool isLast = false,
            bool isDriver = false)
        {
            _title.Text = item.PassengerName;
            _chatBtn.Click += (_, __) => openDirectChatCommand?.Execute(item);
            _chatBtn.Alpha = isDriver ? 1f : 0f;
            _chatBtn.Enabled = isDriver;

            _moreBtn.Click += (_, __) => moreCommand?.Execute(item.RequestId);
            _moreBtn.Alpha = isDriver ? 1f : 0f;
            _moreBtn.Enabled = isDriver;

            // With isLast true, the separator is set to Gone, so the final row has no line below
            // it and leaves no space for one.
            _separator.Visibility = isLast ? ViewStates.Gone : ViewStates.Visible;
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.carpool_accepted_request_item, this);
            _moreBtn = view.FindViewById<ImageButton>(Resource.Id.carpoolAcceptedRequest_moreBtn);
            _chatBtn = view.FindViewById<ImageButton>(Resource.Id.carpoolAcceptedRequest_chatBtn);
            _title = view.FindViewById<TextView>(Resource.Id.carpoolAcceptedRequest_title);
            _separator = view.FindViewById<FrameLayout>(Resource.Id.carpoolRequest_separator);
        }
    }
}
