/*
 * Caches values produced by an async factory per string key, compared ordinally. GetOrAdd checks
 * weak references first, then awaits a per-key in-flight task that callers arriving meanwhile
 * share, and stores the result both strongly and weakly. Once the strong map passes its threshold
 * it drops the least-accessed entries, whose weak references stay usable until collected. Clear
 * empties and replaces all three maps.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MelriFen.Api.Factories;

public class InMemoryCache<T> : IDisposable where T : class
{
    #region Internal classes

    private class CacheItem
    {
        public DateTimeOffset Expiration { get; private set; }
        public T Data { get; private set; }

        private CacheItem()
        {
        }

        /// <summary>
        /// Expiration is stamped with the creation time, not a future deadline.
        /// </summary>
        public static CacheItem Create(T data)
        {
            return new CacheItem
            {
                Expiration = DateTimeOffset.Now,
                Data = data
            };
        }

        public void IncrementCounter()
        {
            Interlocked.Increment(ref timesAccessed);
        }

        /// <summary>
        /// Called by eviction ranking, so every item's count restarts at zero after each eviction
        /// pass.
        /// </summary>
        public int GetAndResetAccessCounter()
        {
            var result = timesAccessed;
            timesAccessed = 0;

            return result;
        }

        private int timesAccessed = 0;
    }

    #endregion
    private readonly int thresholdObjCount;

    private ConcurrentDictionary<string, WeakReference<CacheItem>> weakValues;
    private ConcurrentDictionary<string, CacheItem> cacheMap;
    private ConcurrentDictionary<string, Task<T>> itemsBeingAdded;

    private InMemoryCache(int objCountThreshold)
    {
        thresholdObjCount = objCountThreshold;
        weakValues = new(StringComparer.Ordinal);
        cacheMap = new(StringComparer.Ordinal);
        itemsBeingAdded = new(StringComparer.Ordinal);
    }

    public static InMemoryCache<T> Create(int objCountThreshold = 1000) => new(objCountThreshold);

    /// <summary>
    /// A cached value is returned only while its weak target is alive and its creation time
    /// precedes the expiration argument; otherwise the factory path runs.
    /// </summary>
    public async Task<T> GetOrAdd(string key, DateTimeOffset expiration, Func<string, Task<T>> addFactory)
    {
        // Try to get value from weak references first
        if (weakValues.TryGetValue(key, out var refValue))
            if (refValue.TryGetTarget(out var refCache) || refCache != null)
                if (refCache.Expiration < expiration)
                {
                    refCache.IncrementCounter();
                    return refCache.Data;
                }


        try
        {
            // Add item
            var res = await itemsBeingAdded.GetOrAdd(key, addFactory);

            // Example: threshold 1000 with 1001 entries removes 500 keys, fewest accesses first,
            // ties going to the earliest creation time.
            if (cacheMap.Count > thresholdObjCount)
            {
                foreach (var item in cacheMap.Select(pair => Tuple.Create(pair.Value.GetAndResetAccessCounter(),
                             pair.Value.Expiration,
                             pair.Key)).OrderBy(tuple => tuple.Item1).ThenBy(tuple => tuple.Item2)
                             .Select(tuple => tuple.Item3).Take(thresholdObjCount / 2).ToArray())
                {
                    cacheMap.TryRemove(item, out _);
                }
            }

            // Null results are returned without being cached, so the next call runs the factory
            // again.
            if (res == null)
                return res;
            {
                var cacheItem = CacheItem.Create(res);

                weakValues[key] = new WeakReference<CacheItem>(cacheItem);
                cacheMap[key] = cacheItem;
            }
            return res;
        }
        finally
        {
            // Runs on success or exception, so a failed task is not reused by later calls.
            itemsBeingAdded.TryRemove(key, out _);
        }


    }

    public void Clear(string key)
    {
        weakValues.TryRemove(key, out _);
        cacheMap.TryRemove(key, out _);
        itemsBeingAdded.TryRemove(key, out _);
    }

    public void Clear()
    {
        weakValues.Clear();
        cacheMap.Clear();
        itemsBeingAdded.Clear();
        weakValues = new ConcurrentDictionary<string, WeakReference<CacheItem>>(StringComparer.Ordinal);
        cacheMap = new ConcurrentDictionary<string, CacheItem>(StringComparer.Ordinal);
        itemsBeingAdded = new ConcurrentDictionary<string, Task<T>>(StringComparer.Ordinal);
    }

    /// <summary>
    /// After Dispose the fields are null and other members must not be called.
    /// </summary>
    public void Dispose()
    {
        weakValues.Clear();
        cacheMap.Clear();
        itemsBeingAdded.Clear();
        weakValues = null;
        cacheMap = null;
        itemsBeingAdded = null;
    }
}
