/*
 * Holds one news item's full content (title, description, picture and icon URLs, and an optional
 * action with its URL) for JSON exchange through Newtonsoft.Json. Every property is a plain
 * get/set over a private field with no checks, and each is marked JsonProperty so it is serialized
 * under its own name.
 */
using MelriFen.Api.Dto.Enum;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class NewsItemDto
    {
        #region Properties
        private int id;

        [JsonProperty]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string title;

        [JsonProperty]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private string description;

        [JsonProperty]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        private string pictureUrl;

        [JsonProperty]
        public string PictureUrl
        {
            get { return pictureUrl; }
            set { pictureUrl = value; }
        }
        private NewsAction? newsAction;

        /// <summary>
        /// Nullable, so a payload without this value deserializes to null rather than to the enum's
        /// default member.
        /// </summary>
        [JsonProperty]
        public NewsAction? NewsAction
        {
            get { return newsAction; }
            set { newsAction = value; }
        }
        private string newsActionUrl;

        [JsonProperty]
        public string NewsActionUrl
        {
            get { return newsActionUrl; }
            set { newsActionUrl = value; }
        }
        private string iconUrl;

        [JsonProperty]
        public string IconUrl
        {
            get { return iconUrl; }
            set { iconUrl = value; }
        }
        #endregion
    }
}
