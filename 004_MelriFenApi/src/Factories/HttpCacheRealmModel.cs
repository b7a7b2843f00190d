/*
 * Stores one cached HTTP response as a Realm object keyed by Key, holding its body text, expiry
 * time, Last-Modified, ETag, a tag and a version number.
 */
using System;
using Realms;

namespace MelriFen.Api.Factories
{
    [Preserve(AllMembers = true)]
    internal class HttpCacheRealmModel : RealmObject
    {
        [PrimaryKey]
        public string Key { get; set; }

        public string ContentString { get; set; }

        public DateTimeOffset ValidUntil { get; set; }

        public DateTimeOffset? LastModified { get; set; }

        public string Tag { get; set; }

        public string ETag { get; set; }

        public int Version { get; set; }
    }
}
