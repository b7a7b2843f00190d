namespace MelriFen.Api.Factories
{
    internal static class CacheConsts
    {
        /// <summary>
        /// Its value is part of the cache key, so each signed-in user has cache entries of their own.
        /// </summary>
        public const string AUTH_HEADER_NAME = "Authorization";
    }
}
