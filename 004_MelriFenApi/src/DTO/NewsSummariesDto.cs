/*
 * Carries a list of NewsSummaryDto items plus a total record count and an unread count as one JSON
 * payload.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class NewsSummariesDto
    {
        #region Properties
        private IList<NewsSummaryDto> news;

        [JsonProperty]
        public IList<NewsSummaryDto> News
        {
            get { return news; }
            set { news = value; }
        }
        /// <summary>
        /// Set independently of News, so it can exceed News.Count when only part of the records is
        /// returned.
        /// </summary>
        private int totalRecords;

        [JsonProperty]
        public int TotalRecords
        {
            get { return totalRecords; }
            set { totalRecords = value; }
        }
        private int unreadNewsCount;

        [JsonProperty]
        public int UnreadNewsCount
        {
            get { return unreadNewsCount; }
            set { unreadNewsCount = value; }
        }
        #endregion
    }
}
