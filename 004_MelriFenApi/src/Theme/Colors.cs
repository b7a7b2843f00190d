namespace MelriFen.Api.Theme
{
    /// <summary>
    /// The app's colour theme as hex strings.
    /// </summary>
    public class Colors
    {
        public static Colors Instance { get; } = new Colors();

        public string AccentColor { get; } = "#EF4B19";

        public string PrimaryTextColor { get; } = "#0A0A0A";
    }
}
