/*
 * A single async call that tries to open a mail app and returns a bool.
 */
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.Platform
{
    public interface IMailAppOpener
    {
        Task<bool> OpenMailApp();
    }
}
