/*
 * Gives an asset an integer Id that can be read and set; IAssetData<T> builds on it.
 */
namespace MelriFen.Api.Interfaces
{
    public interface IAssetData
    {
        int Id { get; set; }
    }
}
