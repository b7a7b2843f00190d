/*
 * Adapts one chat DTO for the chat list. HasUnreadMessage reads and writes the DTO's own flag, so
 * marking a chat read changes the wrapped DTO instance itself, and any other holder of that
 * instance sees the change.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.ViewModels.Carpool.Chat
{
    public class CarpoolChatListItemViewModel
    {
        private readonly CarpoolChatListItemDto _carpoolChatListItemDto;

        #region Ctor

        public CarpoolChatListItemViewModel(CarpoolChatListItemDto carpoolChatListItemDto)
        {
            _carpoolChatListItemDto = carpoolChatListItemDto;
        }

        #endregion

        #region Properties

        public int ChatId => _carpoolChatListItemDto.Id;
        public string ChatName => _carpoolChatListItemDto.Name;
        public bool HasUnreadMessage
        {
            get => _carpoolChatListItemDto.HasUnreadMessages;
            set => _carpoolChatListItemDto.HasUnreadMessages = value;
        }

        #endregion
    }
}
