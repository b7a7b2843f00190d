/*
 * One chat list entry: id, name and unread flag, keyed by PascalCase JSON names.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto {
    public class CarpoolChatListItemDto 
    {
        [JsonProperty("Id")]
        public int Id { get; set; }
        [JsonProperty("Name")]
        public string Name { get; set; }
        [JsonProperty("HasUnreadMessages")]
        public bool HasUnreadMessages { get; set; }
    }
}
