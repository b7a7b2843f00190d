namespace MelriFen.Core.Utils
{
    /// <summary>
    /// A link the app was opened with: scheme://domain/path.
    /// </summary>
    public class DeepLink
    {
        public string Scheme { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
    }

    /// <summary>
    /// Holds the link the app was opened with until DeepLinkProcessor has handled it. The first
    /// part of domain and path names the link (its DeepLinkType, case and dashes ignored), the
    /// rest is its parameters, e.g. app://selectasset/12 or app://link/set-active-filter/1,2.
    /// </summary>
    public static class DeepLinkManager
    {
        private static readonly object Sync = new object();

        public static DeepLinkType ActiveDeepLink { get; private set; } = DeepLinkType.None;

        public static string Params { get; private set; }

        public static void SetActiveDeepLink(DeepLink deepLink)
        {
            var parts = $"{deepLink?.Domain}/{deepLink?.Path}".Split('/', StringSplitOptions.RemoveEmptyEntries);
            for (var i = 0; i < parts.Length; i++)
            {
                var name = parts[i].Replace("-", string.Empty).Replace("_", string.Empty);
                if (System.Enum.TryParse<DeepLinkType>(name, true, out var type) && type != DeepLinkType.None
                    && !int.TryParse(name, out _))
                {
                    lock (Sync)
                    {
                        ActiveDeepLink = type;
                        Params = string.Join("/", parts.Skip(i + 1));
                    }

                    return;
                }
            }

            Logger.Info($"Unknown deeplink {deepLink?.Scheme}://{deepLink?.Domain}{deepLink?.Path}");
        }

        public static void Reset()
        {
            lock (Sync)
            {
                ActiveDeepLink = DeepLinkType.None;
                Params = null;
            }
        }
    }
}
