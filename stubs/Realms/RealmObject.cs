// Stand-in for the Realm .NET database (Realms package): the base class of stored objects.
namespace Realms
{
    /// <summary>
    /// An object that a realm can store. Once added it is managed by that realm until removed.
    /// </summary>
    public class RealmObject
    {
        internal Realm ManagingRealm { get; set; }
    }
}
