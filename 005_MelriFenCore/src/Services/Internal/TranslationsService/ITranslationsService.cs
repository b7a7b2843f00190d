/*
 * A single async InitializeService call with no other members.
 */
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Internal.TranslationsService
{
    public interface ITranslationsService
    {
        Task InitializeService();
    }
}
