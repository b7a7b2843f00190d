/*
 * Shows one carpool request event in the chat: the sender's name in bold followed by a translated
 * status phrase, the route and departure time, and either accept/reject or cancel buttons,
 * depending on who wrote the event and its status. UpdateData fills the row from a message DTO and
 * wires the buttons to commands on the chat view model. Pressing a button swaps the buttons for a
 * progress bar through HandleButtonVisibility. A PropertyChanged handler on the matching command
 * restores the buttons once IsCommandRunning turns false. The handlers and the view model they are
 * attached to are kept in fields, so SetCommandHandlers can remove them on rebind or window detach
 * and add them back on attach.
 */
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.CardView.Widget;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Carpool.Chat;
using System.ComponentModel;

namespace MelriFen.Android.Views.Carpool.Chat
{
    public class CarpoolChatEventItem : ConstraintLayout
    {
        private View _view;
        private TextView _title;
        private LinearLayout _acceptRejectBtnWrapper;
        private CardView _cancelButton;
        private TextView _cancelButtonLabel;
        private TextView _fromToLabel;
        private ProgressBar _isLoading;
        private CardView _rejectButton;
        private TextView _rejectButtonLabel;
        private CardView _acceptButton;
        private TextView _acceptButtonLabel;
        private TextView _departureTimeLabel;
        private CardView _detailsWrapper;
        /// <summary>
        /// The view model whose commands currently hold the three handlers; it is null until the
        /// first UpdateData, and while null SetCommandHandlers does nothing.
        /// </summary>
        private CarpoolChatViewModel _subscribedVm;
        /// <summary>
        /// The handler delegates are stored because -= only removes the same delegate instance; a
        /// freshly written lambda would not match the subscribed one.
        /// </summary>
        private PropertyChangedEventHandler _acceptRunningHandler;
        private PropertyChangedEventHandler _rejectRunningHandler;
        private PropertyChangedEventHandler _cancelRunningHandler;

        public CarpoolChatEventItem(Context context) : base(context) => Initialize(context);

        public CarpoolChatEventItem(Context context, IAttributeSet attrs) : base(context, attrs) => Initialize(context);

        public CarpoolChatEventItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) => Initialize(context);

        /// <summary>
        /// Every call adds new click handlers without removing earlier ones, so a
        /// reused item runs click handlers for every item it has shown. The departure time is read with
        /// .Value, so an item without a departure date throws here.
        /// </summary>
        public void UpdateData(CarpoolChatMessageItemDto item, CarpoolChatViewModel mainVm)
        {
            _view.SetBackgroundResource(item.YouAreAuthor ? Resource.Drawable.chat_text_bg : Resource.Drawable.chat_text_bg_your);
            // Padding is zeroed after the background is set because a drawable background can
            // apply its own padding to the view.
            _view.SetPadding(0, 0, 0, 0);

            var text = item.Sender;
            var append = GetTitleSuffix(item.StatusChangedTo);
            var spannableText = new SpannableString(text + " " + append);
            // Only characters 0 to text.Length are bold, so the space and the status suffix stay
            // regular; for a 5-character sender, indexes 0 to 4 are bold.
            spannableText.SetSpan(new StyleSpan(global::Android.Graphics.TypefaceStyle.Bold),0, text.Length, SpanTypes.ExclusiveExclusive);
            _title.TextFormatted = spannableText;

            HandleButtonVisibility(item);

            _acceptButtonLabel.Text = "CarpoolChatViewModel.Accept".GetTranslated();
            _rejectButtonLabel.Text = "CarpoolChatViewModel.Reject".GetTranslated();
            _cancelButtonLabel.Text = "CarpoolChatViewModel.CancelCarpool".GetTranslated();

            // Accept and reject send PassengerRequestId, and cancel sends ListingId; an item
            // without that id ignores the tap and keeps its buttons, and with it the progress bar
            // is shown before the command starts.
            _acceptButton.Click += (s, a) =>
            {
                if (item.PassengerRequestId.HasValue)
                {
                    HandleButtonVisibility(item, true);
                    mainVm.AcceptRequestCommand.Execute(item.PassengerRequestId);
                }
            };

            _rejectButton.Click += (s, a) =>
            {
                if (item.PassengerRequestId.HasValue)
                {
                    HandleButtonVisibility(item, true);
                    mainVm.RejectRequestCommand.Execute(item.PassengerRequestId);
                }
            };

            _cancelButton.Click += (s, a) =>
            {
                if (item.ListingId.HasValue)
                {
                    HandleButtonVisibility(item, true);
                    mainVm.CancelRequestCommand.Execute(item.ListingId);
                }
            };

            // The old delegates are detached from the previous view model before the fields are
            // overwritten, because after replacement SetCommandHandlers could no longer find them
            // to remove.
            SetCommandHandlers(false);
            _subscribedVm = mainVm;

            // Only the change of IsCommandRunning to false triggers a reset. The true transition
            // and other properties are ignored. Since the command is shared, every attached row
            // redraws its own captured item when any accept finishes.
            _acceptRunningHandler = (sender, e) =>
            {
                if (e.PropertyName == nameof(mainVm.AcceptRequestCommand.IsCommandRunning) && !mainVm.AcceptRequestCommand.IsCommandRunning)
                {
                    HandleButtonVisibility(item);
                }
            };

            _rejectRunningHandler = (sender, e) =>
            {
                if (e.PropertyName == nameof(mainVm.RejectRequestCommand.IsCommandRunning) && !mainVm.RejectRequestCommand.IsCommandRunning)
                {
                    HandleButtonVisibility(item);
                }
            };

            _cancelRunningHandler = (sender, e) =>
            {
                if (e.PropertyName == nameof(mainVm.CancelRequestCommand.IsCommandRunning) && !mainVm.CancelRequestCommand.IsCommandRunning)
                {
                    HandleButtonVisibility(item);
                }
            };
            // Handlers are attached immediately; the window attach and detach overrides then add
            // or remove them as the row enters or leaves the window.
            SetCommandHandlers(true);

            _detailsWrapper.Click += (s, a) =>
            {
                // When OpenDetailsCommand is null, the ?. skips the call and the tap does nothing.
                mainVm.OpenDetailsCommand?.Execute(item);
            };

            _fromToLabel.Text = item.AddressFrom + " - " + item.AddressTo;
            _departureTimeLabel.Text = item.ListingDepartureDateTime.Value.GetCarpoolStatusMessageDateFormat();
        }

        // The command handlers are held only while the item is attached, so a removed item no
        // longer follows the long-lived view model.
        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            SetCommandHandlers(true);
        }

        protected override void OnDetachedFromWindow()
        {
            SetCommandHandlers(false);
            base.OnDetachedFromWindow();
        }

        /// <summary>
        /// Every handler is removed first and added back only when attach is true, so repeated
        /// attach calls leave a single subscription each; removing a delegate that is not
        /// subscribed has no effect.
        /// </summary>
        private void SetCommandHandlers(bool attach)
        {
            if (_subscribedVm == null)
            {
                return;
            }

            _subscribedVm.AcceptRequestCommand.PropertyChanged -= _acceptRunningHandler;
            _subscribedVm.RejectRequestCommand.PropertyChanged -= _rejectRunningHandler;
            _subscribedVm.CancelRequestCommand.PropertyChanged -= _cancelRunningHandler;
            if (attach)
            {
                _subscribedVm.AcceptRequestCommand.PropertyChanged += _acceptRunningHandler;
                _subscribedVm.RejectRequestCommand.PropertyChanged += _rejectRunningHandler;
                _subscribedVm.CancelRequestCommand.PropertyChanged += _cancelRunningHandler;
            }
        }

        private void Initialize(Context context)
        {
            // With this item as root, the layout's children are attached to it, and the lookups
            // below search those children.
            _view = Inflate(context, Resource.Layout.carpool_chat_event_item, this);
            _title = _view.FindViewById<TextView>(Resource.Id.userAction);
            _acceptRejectBtnWrapper = _view.FindViewById<LinearLayout>(Resource.Id.acceptReject_btn_wrapper);
            _isLoading = _view.FindViewById<ProgressBar>(Resource.Id.progress);
            _rejectButton = _view.FindViewById<CardView>(Resource.Id.rejectBtn);
            _rejectButtonLabel = _view.FindViewById<TextView>(Resource.Id.rejectBtnLabel);
            _acceptButton = _view.FindViewById<CardView>(Resource.Id.acceptBtn);
            _acceptButtonLabel = _view.FindViewById<TextView>(Resource.Id.acceptBtnLabel);
            _cancelButton = _view.FindViewById<CardView>(Resource.Id.carpoolCancelBtn);
            _cancelButtonLabel = _view.FindViewById<TextView>(Resource.Id.carpoolCancelBtnLabel);
            _fromToLabel = _view.FindViewById<TextView>(Resource.Id.fromToLabel);
            _departureTimeLabel = _view.FindViewById<TextView>(Resource.Id.departureTime);
            _detailsWrapper = _view.FindViewById<CardView>(Resource.Id.detailsWrapper);
        }

        /// <summary>
        /// A null status shares the rejected text, and any status not listed falls through to the
        /// default text.
        /// </summary>
        private string GetTitleSuffix(CarpoolRequestStatus? status)
        {
            switch (status)
            {
                case CarpoolRequestStatus.Pending:
                    return "CarpoolChatViewModel.RequestedSeat".GetTranslated();
                case CarpoolRequestStatus.Rejected:
                case null:
                    return "CarpoolChatViewModel.RejectedRequest".GetTranslated();
                case CarpoolRequestStatus.Canceled:
                    return "CarpoolChatViewModel.CanceledRequest".GetTranslated();
                case CarpoolRequestStatus.Accepted:
                    return "CarpoolChatViewModel.AcceptedSeat".GetTranslated();
                case CarpoolRequestStatus.DriverCancelCarpool:
                    return "CarpoolChatViewModel.DriverCancelledCarpool".GetTranslated();
            }

            return "CarpoolChatViewModel.Default".GetTranslated();
        }

        /// <summary>
        /// There are three states. While loading, only the progress bar is visible. For the author,
        /// only cancel is shown, and only while Pending. For the other side, accept/reject is shown
        /// while Pending and cancel once Accepted. For example, a non-author row with Accepted
        /// hides the accept/reject wrapper and shows cancel. A null status matches neither
        /// comparison, so both button groups are hidden.
        /// </summary>
        private void HandleButtonVisibility(CarpoolChatMessageItemDto item, bool isLoading = false)
        {
            var message = item.StatusChangedTo;

            if (isLoading)
            {
                _isLoading.Visibility = ViewStates.Visible;
                _acceptRejectBtnWrapper.Visibility = ViewStates.Gone;
                _cancelButton.Visibility = ViewStates.Gone;
                return;
            }

            _isLoading.Visibility = ViewStates.Gone;

            if (item.YouAreAuthor)
            {
                _acceptRejectBtnWrapper.Visibility = ViewStates.Gone;
                _cancelButton.Visibility = (message == CarpoolRequestStatus.Pending) ? ViewStates.Visible : ViewStates.Gone;
                return;
            }

            _acceptRejectBtnWrapper.Visibility = (message == CarpoolRequestStatus.Pending) ? ViewStates.Visible : ViewStates.Gone;
            _cancelButton.Visibility = (message == CarpoolRequestStatus.Accepted) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
