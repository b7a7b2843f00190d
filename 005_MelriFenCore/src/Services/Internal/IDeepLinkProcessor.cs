/*
 * Processes a deep link given only its source enum and returns no result.
 */
using System.Threading.Tasks;
using MelriFen.Core.Enum;

namespace MelriFen.Core.Services.Internal
{
    public interface IDeepLinkProcessor
    {
        Task ProcessDeepLink(DeepLinkProcessorSource source);
    }
}
