namespace MelriFen.Api
{
    /// <summary>
    /// Values as IApiErrorHandler.Platform reports them.
    /// </summary>
    public enum Platform : byte
    {
        Android = 1,
        iOS = 2
    }

    /// <summary>
    /// Marks a type that a release build for the given platform may leave out.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class RemovableReleaseAttribute : System.Attribute
    {
        public RemovableReleaseAttribute(byte platform)
        {
            Platform = (Platform)platform;
        }

        public Platform Platform { get; }
    }
}
