namespace MelriFen.Api.Interfaces
{
    /// <summary>
    /// With the in modifier, an implementation for a base class can also be used where a derived
    /// class is expected.
    /// </summary>
    public interface IAssetData<in T> : IAssetData where T : class
    {
        /// <summary>
        /// Applies (overrides) asset data.
        /// </summary>
        /// <returns><c>true</c>, if data is different, <c>false</c> overwise.</returns>
        /// <param name="data">Data.</param>
        bool ApplyAssetData(T data);

        /// <summary>
        /// Lets a caller skip objects that hold no data.
        /// </summary>
        bool IsNotEmpty();
    }
}
