/*
 * Loads and shows the user's carpool chat list, and opens a single chat from it. Initialize
 * subscribes to the passcode-completed message and, after a short delay, fetches the list from the
 * carpool service. PopulateChatList rebuilds Chats in place, and a property-changed notification
 * for Chats refreshes the view; IsLoading starts true and is cleared after every load attempt.
 * Opening a chat subscribes to that chat screen's navigation result before navigating to it. When
 * the result comes back, the chat is marked read and, if a listing id was returned, the listing
 * details screen opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Carpool;
using MelriFen.Core.Utils;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace MelriFen.Core.ViewModels.Carpool.Chat
{
    public class CarpoolChatListViewModel : BaseViewModel<CarpoolChatListViewModel.NavParameter, bool>
    {
        private readonly ICarpoolService _carpoolService;

        /// <summary>
        /// Kept so ViewDestroy can unsubscribe the passcode handler registered in Initialize.
        /// </summary>
        private MvvmCross.Plugin.Messenger.MvxSubscriptionToken _passcodeResumeToken;

        /// <summary>
        /// Starts true so the view shows loading until the first GetChats attempt finishes.
        /// </summary>
        private bool _isLoading = true;

        public CarpoolChatListViewModel(ICarpoolService carpoolService)
        {
            _carpoolService = carpoolService;
            OpenChatCommand = new MvxAsyncCommand<int>(OpenChatCommandBehavior);
            Chats = new List<CarpoolChatListItemViewModel>();
        }

        public override void Prepare(NavParameter parameter)
        {
            // Stored so this screen's own close result is addressed back to the caller that opened
            // it.
            NameForNavResult = parameter.NameForNavResult;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Without this, a later passcode completion would still reload chats for a destroyed
            // view.
            CommonService.Messenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeResumeToken);

            base.ViewDestroy(viewFinishing);
        }

        protected override Task BackCommandBehaviour()
        {
            // Going back reports false to the caller through the bool result type.
            return CloseWithResult(false);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

        public IMvxCommand<int> OpenChatCommand { get; private set; }

        public List<CarpoolChatListItemViewModel> Chats { get; private set; }

        public bool HasActiveChats => Chats.Count > 0;

        public override Task Initialize()
        {
            _passcodeResumeToken = CommonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted);
            // Initialize returns without waiting for this: the load runs as a continuation about
            // 310 ms later.
            Task.Delay(310).ContinueWith(async e =>
            {
                await GetChats();
            });
            return base.Initialize();
        }

        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            // Shows loading again, since the whole list is fetched anew after the passcode flow.
            IsLoading = true;
            GetChats();
        }

        #region Methods

        private void PopulateChatList(List<Api.Dto.CarpoolChatListItemDto> carpoolChatListItemDto)
        {
            if (Chats == null)
            {
                Chats = new List<CarpoolChatListItemViewModel>();
            }

            // A null input leaves the existing items untouched instead of clearing them.
            if (carpoolChatListItemDto == null)
            {
                return;
            }
            // Cleared and refilled in place, so item order follows the order of the DTO list.
            Chats.Clear();
            carpoolChatListItemDto.ForEach(x =>
            {
                Chats.Add(new CarpoolChatListItemViewModel(x));
            });
        }

        private async Task GetChats()
        {
            try
            {
                var response = await _carpoolService.GetChatList();
                // Success alone is not enough; a null Result is shown as an error and the current
                // list is kept.
                if (response.Success && response.Result != null)
                {
                    PopulateChatList(response.Result);
                    // Chats is a plain List, so the view only learns of the new items through this
                    // notification.
                    await RaisePropertyChanged(nameof(Chats));
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }

                // Also cleared in the catch below if an exception is thrown.
                IsLoading = false;
            }
            catch (Exception e)
            {
                // Exceptions are logged only, with no user notification; loading is still cleared.
                Logger.Error(e);
                IsLoading = false;
            }
        }

        #endregion

        #region Commands behaviors

        private async Task OpenChatCommandBehavior(int chatId)
        {
            // The handler captures chatId so that, when the chat screen closes, the right list
            // item can be updated.
            NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<CarpoolChatViewModel.NavResult>>(async e =>
            {
                await OnChatNavigationResultMessage(e, chatId);
            });
            // Opens by chat id, takes the title from the loaded list, and passes ClassName so the
            // chat screen's result is addressed to this screen.
            await Navigation.Navigate<CarpoolChatViewModel, CarpoolChatViewModel.NavParameter>(new CarpoolChatViewModel.NavParameter(
                    startChatMethod: ChatHistoryMethodEnum.GetHistoryById,
                    id: chatId,
                    name: Chats.Find(x => x.ChatId == chatId).ChatName,
                    nameForNavResult: ClassName),
                cancellationToken: default);
        }

        private async Task OnChatNavigationResultMessage(NavigationResultMessage<CarpoolChatViewModel.NavResult> navigationResultMessage, int chatId)
        {
            // Result messages not addressed to this screen are ignored.
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
            {
                return;
            }

            Chats.Where(t => t.ChatId == chatId).SingleOrDefault().HasUnreadMessage = false;
            await RaisePropertyChanged(nameof(Chats));
            // The chat screen returns a listing id only when a message's details were opened;
            // going back returns null, so nothing more opens.
            if (navigationResultMessage?.Parameter?.ListingToOpenId != null)
            {
                await Task.Delay(500);
                // Listing details open on top of this list after a 500 ms wait.
                await Navigation.Navigate<CarpoolDetailsViewModel, CarpoolDetailsViewModel.NavParameter>(new CarpoolDetailsViewModel.NavParameter(navigationResultMessage.Parameter.ListingToOpenId.Value));
            }
        }

        #endregion
        
        /// <summary>
        /// Carries only the caller's name for routing the bool result back.
        /// </summary>
        public class NavParameter : BaseNavParameter
        {
            public NavParameter(string nameForNavResult) : base(nameForNavResult)
            {
            }
        }
    }
}
