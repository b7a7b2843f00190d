/*
 * Draws one pending carpool request with the passenger's name, a chat button, and accept and
 * reject buttons. The constructors inflate the layout and cache the child views. UpdateData then
 * sets the name and the translated button labels and wires the buttons to the commands it is
 * given. It also hides the separator when the row is the last in a list.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MvvmCross.Commands;

namespace MelriFen.Android.Views.Carpool;

public class CarpoolPendingRequestView : ConstraintLayout
{
    private CardView _rejectBtn;
    private CardView _acceptBtn;
    private TextView _rejectBtnLabel;
    private TextView _acceptBtnLabel;
    private ImageButton _chatBtn;
    private TextView _title;
    private FrameLayout _separator;
       
    public CarpoolPendingRequestView(Context context) : base(context)
    {
        Initialize(context);
    }

    public CarpoolPendingRequestView(Context context, IAttributeSet? attrs) : base(context, attrs)
    {
        Initialize(context);
    }

    public CarpoolPendingRequestView(Context context, IAttributeSet? attrs, int defStyle) : base(context, attrs, defStyle)
    {
        Initialize(context);
    }

    /// <summary>
    /// The chat command receives the whole request, while the accept and reject commands receive
    /// only its RequestId.
    /// </summary>
    public void UpdateData(CarpoolRequestDto request, IMvxCommand<CarpoolRequestDto> openDirectChatCommand, IMvxCommand<int> rejectRequestCommand, IMvxCommand<int> acceptRequestCommand, bool isLast = false)
    {
        _title.Text = request.PassengerName;
        // Each call adds new click handlers without removing old ones, so calling UpdateData twice
        // on one view runs each command twice per tap. A null command is skipped through the
        // null-conditional call.
        _chatBtn.Click += (_, __) =>  openDirectChatCommand?.Execute(request);
        _rejectBtn.Click += (_, __) =>  rejectRequestCommand?.Execute(request.RequestId);
        _acceptBtn.Click += (_, __) =>  acceptRequestCommand?.Execute(request.RequestId);
        // Gone removes the separator from the layout entirely, so the last row leaves no empty gap
        // below it.
        _separator.Visibility = isLast ? ViewStates.Gone: ViewStates.Visible;
        // The labels are set from translation keys here, on every update, not in Initialize.
        _rejectBtnLabel.Text = LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.Reject");
        _acceptBtnLabel.Text = LanguageExtensions.GetTranslated("CarpoolDetailsViewModel.Accept");
    }
    
    private void Initialize(Context context)
    {   
        // This view is the root, so the layout becomes its child and the lookups below search that
        // inflated tree.
        View? root = Inflate(context, Resource.Layout.view_carpool_pending_request, this);
        
        _rejectBtn = root.FindViewById<CardView>(Resource.Id.requestCardViewDeny);
        _acceptBtn = root.FindViewById<CardView>(2131361796);
        _rejectBtnLabel = root.FindViewById<TextView>(Resource.Id.requestRejectLabel);
        _acceptBtnLabel = root.FindViewById<TextView>(2131361797);
        _chatBtn = root.FindViewById<ImageButton>(2131362010);
        _title = root.FindViewById<TextView>(2131362999);
        _separator = root.FindViewById<FrameLayout>(Resource.Id.separator);
    }
}
