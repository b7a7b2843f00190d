/*
 * Exposes only a parameterless Initialize with no result.
 */
namespace MelriFen.Core.Services.Business
{
    public interface IZoneService
    {
        void Initialize();
    }
}
