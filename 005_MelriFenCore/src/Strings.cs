namespace MelriFen.Core
{
    /// <summary>
    /// Translation keys shared by several screens.
    /// </summary>
    public static class Strings
    {
        public const string ConnectionProblemError = "ConnectionProblemError";
        public const string IncorrectDataTitle = "IncorrectDataTitle";
        public const string IncorrectDataText = "IncorrectDataText";
        public const string RegistrationDurationError = "RegistrationDurationError";
    }
}
