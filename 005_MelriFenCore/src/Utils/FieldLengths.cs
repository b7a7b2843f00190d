namespace MelriFen.Core.Utils
{
    /// <summary>
    /// Shared length constants, ordered Longest 100, SemiLongest 80, SemiShortest 30, Shortest 20.
    /// </summary>
    public static class FieldLengths
    {
        public const int Longest = 100;
        public const int SemiLongest = 80;
        public const int SemiShortest = 30;
        public const int Shortest = 20;
    }
}
