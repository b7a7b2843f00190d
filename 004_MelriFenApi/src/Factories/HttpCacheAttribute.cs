using System;
using Realms;
using System.Net.Http;

namespace MelriFen.Api.Factories
{
    /// <summary>
    /// Custom http cache attribute for api methods
    /// </summary>
    public class HttpCacheAttribute : Attribute
    {
        /// <summary>
        /// How long to keep the cache
        /// </summary>
        public int ExpireInMinutes { get; set; }
        
        /// <summary>
        /// Path url is used as cache key this variable makes it possible to overwrite that
        /// </summary>
        public string CacheKey { get; set; } = string.Empty;
        
        /// <summary>
        /// On first load the cached result is returned even if it has expired,
        /// afterwards the cached result is returned only while it is valid
        /// </summary>
        public bool FirstLoadFromCache { get; set; } = false;

        /// <summary>
        /// Do not cache empty response
        /// </summary>
        public bool DoNotCacheEmptyResponse { get; set; } = true;

        /// <summary>
        /// Returns expired cached result together with its ETag so it can be validated
        /// </summary>
        public bool InvalidateWithETag { get; set; } = false;

        /// <summary>
        /// Tag used to clear cached responses of a group
        /// </summary>
        public string Tag { get; set; }
    }
}
