/*
 * Request body pairing a chat id with message text, under camelCase keys.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto {
    public class CarpoolChatMessageChatRequestDto 
    {
        [JsonProperty("chatId")]
        public int ChatId { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
