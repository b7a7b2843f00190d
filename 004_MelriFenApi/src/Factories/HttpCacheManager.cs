/*
 * Caches successful non-POST HTTP responses in two layers: an in-memory cache and a Realm database
 * that persists between runs. AddToCache removes any stored entry for the key and then writes the
 * new body to both layers, with its expiry, tag, ETag and Last-Modified. GetFromCache checks
 * memory first, falls back to Realm, and rebuilds a 200 response from what it finds. A version
 * number from the supplied factory is stored on each Realm row, and the whole cache is cleared
 * when the factory reports a newer one. The constructor sets the static Instance and replaces the
 * static memory cache, so the last manager constructed replaces both for every caller.
 */
using System.Net.Http.Headers;

namespace MelriFen.Api.Factories
{
    public class HttpCacheManager
    {
        /// <summary>
        /// Keys already served in this process; FirstLoadFromCache lets an expired entry through
        /// only while its key is absent from this set.
        /// </summary>
        private HashSet<string> _noCachedResultKeys = new HashSet<string>();
        /// <summary>
        /// Static, so all instances share it, and each constructor call replaces it.
        /// </summary>
        private static InMemoryCache<HttpCacheRealmModel> _memoryCache;
        public static HttpCacheManager Instance { get; private set; }
        /// <summary>
        /// Lowest version read from Realm rows; 0 means it has not been read yet, which forces the
        /// version check on the first GetFromCache.
        /// </summary>
        private int _version = 0;
        private readonly Func<int?> _cacheVersionFactory;
        private readonly RealmConfiguration _config;

        public HttpCacheManager(Func<int?> cacheVersionFactory)
        {
            Instance = this;
            _memoryCache = InMemoryCache<HttpCacheRealmModel>.Create(1000);
            _cacheVersionFactory = cacheVersionFactory;
            _config = new RealmConfiguration();
            // Realm deletes the database instead of migrating when the model schema changes, so
            // cached data is dropped rather than causing an open failure.
            _config.ShouldDeleteIfMigrationNeeded = true;
        }
        /// <summary>
        /// Handle cache for http response
        /// </summary>
        /// <param name="httpRequest">The http request message</param>
        /// <param name="httpResponse">Contains response http request</param>
        public async Task AddToCache(HttpRequestMessage httpRequest, HttpResponseMessage httpResponse, HttpCacheAttribute attribute)
        {
            // Requests without an attribute, POST requests and failed responses are never cached.
            if (attribute != null && httpRequest.Method != HttpMethod.Post && httpResponse.IsSuccessStatusCode)
            {
                var key = CalculateKey(httpRequest, attribute);
                var responseString = await httpResponse.Content.ReadAsStringAsync();
                var realm = Realm.GetInstance(_config);
                var existingRealmModel = realm.All<HttpCacheRealmModel>().Where(x => x.Key == key).FirstOrDefault();

                // The old entry is removed from both layers first, so it stays deleted even when
                // the empty-response check below returns early.
                if (existingRealmModel != null)
                {
                    _memoryCache.Clear(key);
                    realm.Write(() =>
                    {
                        realm.Remove(existingRealmModel);
                    });
                }

                // not cache empty response
                if (attribute.DoNotCacheEmptyResponse && string.IsNullOrWhiteSpace(responseString)) return;
                
                // The memory copy has no Version; only the Realm row below carries it.
                await _memoryCache.GetOrAdd(key, DateTimeOffset.Now.AddMinutes(attribute.ExpireInMinutes),
                    (_) => Task.FromResult(new HttpCacheRealmModel
                    {
                        Key = key,
                        ContentString = responseString,
                        ValidUntil = DateTimeOffset.Now.AddMinutes(attribute.ExpireInMinutes),
                        Tag = attribute.Tag,
                        ETag = httpResponse.Headers.ETag?.Tag,
                        LastModified = httpResponse.Content.Headers.LastModified
                    }));
                // Stores the current cache version, or 0 when the factory returns null, for
                // GetFromCache's invalidation check.
                realm.Write(() =>
                {
                    realm.Add(new HttpCacheRealmModel
                    {
                        Key = key,
                        ContentString = responseString,
                        ValidUntil = DateTimeOffset.Now.AddMinutes(attribute.ExpireInMinutes),
                        Tag = attribute.Tag,
                        ETag = httpResponse.Headers.ETag?.Tag,
                        LastModified = httpResponse.Content.Headers.LastModified,
                        Version = _cacheVersionFactory() ?? 0
                    });
                });
            }
        }
        /// <summary>
        /// Returns cached response
        /// </summary>
        /// <param name="httpRequest">The http request message</param>
        /// <param name="cacheAttribute">The cache attribute</param>
        public async Task<HttpResponseMessage> GetFromCache(HttpRequestMessage httpRequest, HttpCacheAttribute cacheAttribute)
        {
            if (cacheAttribute == null) return null;

            var realm = Realm.GetInstance(_config);
            // A null factory value counts as 0. Example: the lowest stored row has version 3 and
            // the factory returns 4, so _version becomes 3, 3 < 4 and everything is cleared; while
            // no rows exist, _version stays 3 and this check runs again on every call.
            if (_version == 0 || _version < _cacheVersionFactory().GetValueOrDefault())
            {
                var currentCacheVersion = realm.All<HttpCacheRealmModel>().OrderBy(x => x.Version).FirstOrDefault();
                if (currentCacheVersion != null)
                {
                    _version = currentCacheVersion.Version;
                    if (_version < _cacheVersionFactory().GetValueOrDefault())
                    {
                        // clear cache
                        ClearCache();
                    }
                }
            }
            var key = CalculateKey(httpRequest, cacheAttribute);
            // The factory supplies null for a missing key; a null result sends the lookup to Realm
            // below.
            var cacheResult = await _memoryCache.GetOrAdd(key, DateTimeOffset.Now, (_) => Task.FromResult<HttpCacheRealmModel>(null));

            var hasCache = false;

            if (cacheResult == null)
            {
                cacheResult = realm.All<HttpCacheRealmModel>().Where(x => x.Key == key).FirstOrDefault();
                // hasCache is true only for a Realm hit, which is copied back into memory when it
                // is served.
                hasCache = cacheResult != null;
            }

            if (cacheResult != null)
            {
                var response = new HttpResponseMessage
                {
                    StatusCode = System.Net.HttpStatusCode.OK,
                    Content = new StringContent(cacheResult.ContentString),
                    RequestMessage = httpRequest
                };
                response.Content.Headers.LastModified = cacheResult.LastModified;

                if (cacheAttribute.InvalidateWithETag && !string.IsNullOrEmpty(cacheResult.ETag))
                {
                    response.Headers.ETag = new EntityTagHeaderValue(cacheResult.ETag);
                }

                // Served while still valid, or once per key per run when FirstLoadFromCache is
                // set. Example: the entry expired ten minutes ago, so the first call returns it
                // and later calls fall through.
                if ((cacheAttribute.FirstLoadFromCache && !_noCachedResultKeys.Contains(key))
                    || DateTimeOffset.Now < cacheResult.ValidUntil)
                {
                    _noCachedResultKeys.Add(key);

                    if (hasCache)
                    {
                        // The Realm hit is promoted to memory with its original ValidUntil.
                        await _memoryCache.GetOrAdd(key, cacheResult.ValidUntil, (k) => Task.FromResult(new HttpCacheRealmModel
                        {
                            Key = k,
                            ContentString = cacheResult.ContentString,
                            ValidUntil = cacheResult.ValidUntil,
                            Tag = cacheResult.Tag,
                            ETag = cacheResult.ETag,
                            LastModified = cacheResult.LastModified
                        }));
                    }

                    return response;
                }

                // An expired entry is still returned so the caller can revalidate it, even when no
                // ETag was stored.
                if (cacheAttribute.InvalidateWithETag && DateTimeOffset.Now >= cacheResult.ValidUntil)
                {
                    return response;
                }
            }

            // Null tells the caller to make the real request.
            return null;       
        }

        private string CalculateKey(HttpRequestMessage httpRequest, HttpCacheAttribute attribute)
        {
            // CacheKey overrides the absolute URL, and the auth header value is appended so each
            // token gets its own entry; without that header, auth is null and the key is used
            // alone.
            var key = string.IsNullOrEmpty(attribute.CacheKey) ? httpRequest.RequestUri.AbsoluteUri : attribute.CacheKey;
            var authHeaderNameValue = httpRequest.Headers.SingleOrDefault(h => h.Key == CacheConsts.AUTH_HEADER_NAME);
            var auth = authHeaderNameValue.Value?.FirstOrDefault();
            return key + auth;
        }

        /// <summary>
        /// Clears cached response. If tag is provided then clears cache of specified tag
        /// </summary>
        /// <param name="tag">Optional tag parameter</param>
        public void ClearCache(string tag = null)
        {
            // The whole memory cache is cleared even when a tag is given; only the Realm removal
            // is filtered by tag.
            _memoryCache.Clear();
            var realm = Realm.GetInstance(_config);
            var realmModels = realm.All<HttpCacheRealmModel>();
            if (tag != null)
            {
                realmModels = realmModels.Where(x => x.Tag == tag);
            }
            if (realmModels != null)
            {
                // All removals run in a single write transaction.
                realm.Write(() =>
                {
                    foreach (var model in realmModels)
                    {
                        realm.Remove(model);
                    }
                });
            }
        }
    }
}
