/*
 * Pairs an id with a parked-assets count as a two-field JSON payload; both are plain ints that are
 * 0 when omitted.
 */
using Newtonsoft.Json;

namespace MelriFen.Api.Dto
{
    public class ParkedAssetsDataDto
    {
        #region Properties
        private int id;

        [JsonProperty]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private int parkedAssetsCount;

        [JsonProperty]
        public int ParkedAssetsCount
        {
            get { return parkedAssetsCount; }
            set { parkedAssetsCount = value; }
        }
        #endregion
    }
}
