/*
 * Describes one news entry in list form: its id, creation time, read flag, language, title, short
 * description, icon URL, startup flag and display type. The members hold data with no logic, and
 * NewsSummariesDto holds a list of these.
 */
using System;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class NewsSummaryDto
    {
        #region Properties
        private int id;

        [JsonProperty]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private DateTime createdAt;

        [JsonProperty]
        public DateTime CreatedAt
        {
            get { return createdAt; }
            set { createdAt = value; }
        }
        /// <summary>
        /// A plain bool that defaults to false, so an entry whose JSON omits this value reads as
        /// unread.
        /// </summary>
        private bool isNewRead;

        [JsonProperty]
        public bool IsNewRead
        {
            get { return isNewRead; }
            set { isNewRead = value; }
        }
        private string language;

        [JsonProperty]
        public string Language
        {
            get { return language; }
            set { language = value; }
        }
        private string title;

        [JsonProperty]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        private string shortDescription;

        [JsonProperty]
        public string ShortDescription
        {
            get { return shortDescription; }
            set { shortDescription = value; }
        }
        private string iconUrl;

        [JsonProperty]
        public string IconUrl
        {
            get { return iconUrl; }
            set { iconUrl = value; }
        }
        /// <summary>
        /// Nullable, unlike IsNewRead, so a missing value stays null instead of becoming false.
        /// </summary>
        private bool? isStartup;

        [JsonProperty]
        public bool? IsStartup
        {
            get { return isStartup; }
            set { isStartup = value; }
        }

        /// <summary>
        /// Auto-property with no backing field; when the JSON omits it, it keeps the enum's default
        /// value.
        /// </summary>
        [JsonProperty]
        public MelriFen.Api.Dto.Enum.ToastDisplayType DisplayType { get; set; }
        #endregion
    }
}
