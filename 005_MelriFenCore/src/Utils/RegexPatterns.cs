namespace MelriFen.Core.Utils
{
    public static class RegexPatterns
    {
        /// <summary>
        /// name@domain.tld: no spaces, one @, and a dot in the domain part.
        /// </summary>
        public const string Email = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
    }
}
