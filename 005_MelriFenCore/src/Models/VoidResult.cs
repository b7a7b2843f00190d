namespace MelriFen.Core.Models
{
    /// <summary>
    /// Result of a task that completes without a value.
    /// </summary>
    public struct VoidResult
    {
    }
}
