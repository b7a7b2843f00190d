/*
 * Key-value store limited to async reads and removals; it has no write method.
 */
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.Platform
{
    public interface ILegacySecureStorage
    {
        Task<string> GetAsync(string key);
        bool Remove(string key);
        void RemoveAll();
    }
}
