/*
 * Runs one carpool chat: loads its messages, polls for new ones, sends messages and handles join
 * requests shown inside it. The chat is addressed either by chat id or by listing id, as
 * StartChatMethod says; Prepare stores that parameter and Initialize subscribes to timer ticks and
 * passcode completion, then loads messages after about 310 ms. GetChatMessages asks only for
 * messages after _lastUpdate, hands each batch to the view through ChatMessagesUpdated and moves
 * _lastUpdate forward, while _isUpdating keeps fetches from overlapping. Sends, request actions,
 * every fifth timer tick and passcode completion all trigger a fetch. The screen closes with a
 * NavResult holding a listing id, or with null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Utils;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Carpool.Chat
{
    public class CarpoolChatViewModel : BaseViewModel<CarpoolChatViewModel.NavParameter, CarpoolChatViewModel.NavResult>
    {
        private readonly ICarpoolService _carpoolService;

        /// <summary>
        /// Set while a fetch is running; GetChatMessages returns at once while it is true.
        /// </summary>
        private bool _isUpdating;

        public string Name { get; private set; }

        /// <summary>
        /// Static, so it is shared by all instances: it is true between ViewAppeared and
        /// ViewDisappeared of whichever chat screen was last shown or hidden.
        /// </summary>
        public static bool ViewIsVisible { get; private set; }

        private bool _isLoading = true;

        /// <summary>
        /// The first fetch passes DateTimeOffset.MinValue as the cut-off; later fetches pass the
        /// SentAt of the newest message received so far.
        /// </summary>
        private DateTimeOffset _lastUpdate = DateTimeOffset.MinValue;

        public CarpoolChatViewModel(ICarpoolService carpoolService)
        {
            _carpoolService = carpoolService;

            SendMessageCommand = new MvxAsyncCommand(SendMessageCommandBehavior);
            AcceptRequestCommand = new AsyncCommand<int>(AcceptRequestCommandBehavior);
            RejectRequestCommand = new AsyncCommand<int>(RejectRequestCommandBehavior);
            CancelRequestCommand = new AsyncCommand<int>(CancelRequestCommandBehavior);
            OpenDetailsCommand = new MvxAsyncCommand<CarpoolChatMessageItemDto>(OpenDetailsCommandBehavior);
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();
            ViewIsVisible = true;
        }

        public override void ViewDisappeared()
        {
            base.ViewDisappeared();
            ViewIsVisible = false;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Both tokens are released here; otherwise timer ticks would keep polling the service
            // for a destroyed screen.
            CommonService.Messenger.Unsubscribe<TimerTickMessage>(_timerTickToken);
            CommonService.Messenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeResumeToken);

            base.ViewDestroy(viewFinishing);
        }

        protected override Task BackCommandBehaviour()
        {
            // Closing with null tells the list screen there is no listing to open.
            return CloseWithResult(null);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public IMvxCommand SendMessageCommand { get; set; }
        public IMvxCommand<CarpoolChatMessageItemDto> OpenDetailsCommand { get; set; }
        public AsyncCommand<int> AcceptRequestCommand { get; set; }
        public AsyncCommand<int> RejectRequestCommand { get; set; }
        public AsyncCommand<int> CancelRequestCommand { get; set; }

        /// <summary>
        /// Each raise carries only the batch returned for messages after _lastUpdate, not the full
        /// history.
        /// </summary>
        public event EventHandler<System.Collections.Generic.List<CarpoolChatMessageItemDto>> ChatMessagesUpdated;
        public event EventHandler MessageSent;

        private string _message;
        private bool _isSendingMessage;

        #region Properties
        public string Message
        {
            get => _message;
            set
            {
                SetProperty(ref _message, value);
                // CanSendMessage is computed from Message, so the view must be told it may have
                // changed.
                RaisePropertyChanged(nameof(CanSendMessage));
            }
        }

        /// <summary>
        /// False for null or empty text, and for text equal to the placeholder built from the
        /// translated format string and Name, so the placeholder itself is never sent.
        /// </summary>
        public bool CanSendMessage => string.Format("CarpoolChatViewModel.WriteToPlaceholder".GetTranslated(), Name) != Message && Message != null && Message.Any();

        public bool IsSendingMessage
        {
            get => _isSendingMessage;
            set => SetProperty(ref _isSendingMessage, value);
        }
        #endregion

        public override Task Initialize()
        {
            // Both tokens are stored in fields declared further down and released in ViewDestroy.
            _timerTickToken = CommonService.Messenger.Subscribe<TimerTickMessage>(OnTimerTickMessage);
            _passcodeResumeToken = CommonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted);

            // Initialize does not wait for the first load; it runs as a continuation about 310 ms
            // later.
            Task.Delay(310).ContinueWith(async e =>
            {
                await GetChatMessages();
            });
            return base.Initialize();
        }

        #region Commands behaviors
        

        private async Task CancelRequestCommandBehavior(int param)
        {
            try
            {
                // The parameter is the id of the join request; on success the messages are fetched
                // again so the chat shows the request's new state.
                var response = await _carpoolService.CancelRequestToJoinListing(param);
                if (response.Success)
                {
                    GetChatMessages();
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "CarpoolDetailsViewModel.CancelSeatCommandBehavior");
            }
        }
        

        private async Task RejectRequestCommandBehavior(int param)
        {
            try
            {
                // Same flow as cancel: reject by request id, then fetch again on success, or show
                // the error.
                var response = await _carpoolService.RejectRequestToJoinListing(param);
                if (response.Success)
                {
                    GetChatMessages();
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "CarpoolChatViewModel.RejectRequestCommandBehavior");
            }
        }
        

        private async Task AcceptRequestCommandBehavior(int param)
        {
            try
            {
                // Same flow again for accepting a request by id.
                var response = await _carpoolService.AcceptRequestToJoinListing(param);
                if (response.Success)
                {
                    GetChatMessages();
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "CarpoolChatViewModel.AcceptRequestCommandBehavior");
            }
        }

        private void OnTimerTickMessage(TimerTickMessage obj)
        {
            // Polls only after app start has finished and on every fifth counter value, e.g.
            // counters 5 and 10 fetch while 6 to 9 do not.
            if (obj.Parameter.IsAppStartFinished && obj.Parameter.Counter % 5 == 0)
            {
                GetChatMessages();
            }
        }

        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            // Shows loading again while messages are fetched after the passcode flow.
            IsLoading = true;
            GetChatMessages();
        }

        #region Send Message
        private async Task SendMessageCommandBehavior()
        {
            try
            {
                // Guards against the command running with empty or placeholder text even if the
                // view let it through.
                if (!CanSendMessage)
                {
                    return;
                }

                IsSendingMessage = true;

                Api.Models.ApiResponse response = null;

                // A chat that already exists is addressed by chat id; otherwise the message goes
                // through the listing, which starts the chat.
                if (_navParameter.StartChatMethod == ChatHistoryMethodEnum.GetHistoryById)
                {
                    response = await _carpoolService.SendChatMessage(_navParameter.Id, Message);
                }
                else
                {
                    response = await _carpoolService.SendChatMessageViaListing(_navParameter.Id, Message);
                    if (response.Success)
                    {
                        // The listing-based send returns the new chat id; the parameter is
                        // replaced so later sends and fetches use that chat by id.
                        _navParameter = new NavParameter(ChatHistoryMethodEnum.GetHistoryById, ((Api.Models.ApiResponse<int>)response).Result, _navParameter.Name, ClassName);
                    }
                }

                if (response.Success)
                {
                    // Clearing Message makes CanSendMessage false; IsSendingMessage stays true
                    // until the fetch below clears it in its finally block.
                    Message = string.Empty;
                    MessageSent?.Invoke(this, EventArgs.Empty);
                    GetChatMessages();
                }
                else
                {
                    IsSendingMessage = false;
                    await CommonService.NotificationService.ErrorAsync(response);
                    // A failed send shows the error and then closes the chat with a null result.
                    await BackCommandBehaviour();
                }
            }
            catch (Exception e)
            {
                IsSendingMessage = false;
                Logger.Error(e, "CarpoolChatViewModel.SendMessageCommandBehavior");
            }
        }
        #endregion

        private async Task OpenDetailsCommandBehavior(CarpoolChatMessageItemDto param)
        {
            // The listing id is handed back to the list screen, which opens the listing details
            // after this chat closes.
            await CloseWithResult(new NavResult(param.ListingId));
        }
        #endregion

        #region Methods

        public async Task GetChatMessages()
        {
            // A call that overlaps a running fetch returns at once rather than waiting or queuing.
            if (_isUpdating)
            {
                return;
            }

            try
            {
                _isUpdating = true;

                // An Id of 0 skips the request; the finally block still clears the loading,
                // updating and sending flags.
                if (_navParameter.Id == 0)
                {
                    return;
                }

                var response = await _carpoolService.GetChatMessages(_navParameter.Id, _lastUpdate);
                if (response.Success && response.Result != null)
                {
                    ChatMessagesUpdated?.Invoke(this, response.Result);
                    if (response.Result.Count > 0)
                    {
                        // The cut-off comes from the last item of the batch, so the next poll asks
                        // only for messages sent after it; an empty batch leaves it unchanged.
                        _lastUpdate = response.Result.Last().SentAt.Value;
                    }
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                    // Any failed fetch, including a poll, shows the error and closes the chat with
                    // a null result.
                    await BackCommandBehaviour();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "CarpoolChatViewModel.GetChatMessages");
            }
            finally
            {
                // Runs on every exit, including the early return for Id 0, so the spinners and the
                // re-entry guard are always reset.
                IsLoading = false;
                _isUpdating = false;
                IsSendingMessage = false;
            }
        }
        
        #endregion
        
        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
            // The stored parameter decides how messages are sent and which chat is fetched;
            // SendMessageCommandBehavior may replace it.
            _navParameter = parameter;
            Name = parameter.Name;
            IOSPresenterType = IOSPresenterType.PopOverModalWrappedInNavController;
            base.Prepare();
        }

        private MvvmCross.Plugin.Messenger.MvxSubscriptionToken _timerTickToken;
        private MvvmCross.Plugin.Messenger.MvxSubscriptionToken _passcodeResumeToken;


        /// <summary>
        /// Addresses a chat either by chat id or by listing id, according to StartChatMethod.
        /// </summary>
        public class NavParameter : BaseNavParameter
        {
            public NavParameter(ChatHistoryMethodEnum startChatMethod, int id, string name, string nameForNavResult) : base(nameForNavResult)
            {
                StartChatMethod = startChatMethod;
                Id = id;
                Name = name;
            }

            /// <summary>
            /// For callers that expect no navigation result; the result name is left empty.
            /// </summary>
            public NavParameter(ChatHistoryMethodEnum startChatMethod, int id, string name) : this(startChatMethod, id, name, string.Empty)
            {
            }

            public ChatHistoryMethodEnum StartChatMethod { get; private set; }

            public int Id { get; private set; }

            public string Name { get; private set; }

            public IOSPresenterType IOSPresenterType { get; private set; }
        }

        private NavParameter _navParameter;

        /// <summary>
        /// ListingToOpenId is set only when a message's details were opened; back navigation
        /// returns null instead of an instance.
        /// </summary>
        public class NavResult
        {
            public NavResult(int? listingToOpenId)
            {
                ListingToOpenId = listingToOpenId;
            }

            public int? ListingToOpenId { get; set; }
        }
    }
}
