// Stand-in for Microsoft.Maui.Storage.SecureStorage: values really kept (see DeviceStore), not
// encrypted: the phone's keystore is not here.
using System.Threading.Tasks;

namespace Microsoft.Maui.Storage
{
    public static class SecureStorage
    {
        private static DeviceStore Store => DeviceStore.Named("securestorage");

        public static Task<string> GetAsync(string key) => Task.FromResult(Store.Get(key));

        public static Task SetAsync(string key, string value)
        {
            Store.Set(key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => Store.Remove(key);
    }
}
