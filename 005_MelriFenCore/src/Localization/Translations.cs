using System.Resources;

namespace MelriFen.Core.Localization
{
    /// <summary>
    /// The built-in English texts (Translations.resx). Texts downloaded from the server by
    /// TranslationsService come first; these are the fallback.
    /// </summary>
    public class Translations
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("MelriFen.Core.Localization.Translations", typeof(Translations).Assembly);
    }
}
