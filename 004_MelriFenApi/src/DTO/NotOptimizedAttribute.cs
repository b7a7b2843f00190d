namespace MelriFen.Api.Dto
{
    /// <summary>
    /// Marks a type that build-time optimisation must leave as written.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class NotOptimizedAttribute : System.Attribute
    {
        public NotOptimizedAttribute(int level)
        {
            Level = level;
        }

        public int Level { get; }
    }
}
