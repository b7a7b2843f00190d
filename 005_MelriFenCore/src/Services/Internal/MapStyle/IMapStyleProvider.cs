/*
 * Returns the map style as a JSON string from a single parameterless call.
 */
namespace MelriFen.Core.Services.Internal.MapStyle
{
    public interface IMapStyleProvider
    {
        string GetMapStyleJson();
    }
}
