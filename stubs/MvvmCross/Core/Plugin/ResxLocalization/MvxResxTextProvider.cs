// Stand-in for MvvmCross.Plugin.ResxLocalization (package MvvmCross.Plugin.ResxLocalization).
using System.Globalization;
using System.Linq;
using System.Resources;
using MvvmCross.Localization;

namespace MvvmCross.Plugin.ResxLocalization
{
    /// <summary>
    /// Reads texts from a resx resource set in the current UI culture. The key is the non-empty
    /// parts of namespace, type and name joined by dots ("LoginViewModel.Title"); a key the
    /// resources lack is given back as the text.
    /// </summary>
    public class MvxResxTextProvider : IMvxTextProvider
    {
        private readonly ResourceManager _resourceManager;

        public MvxResxTextProvider(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        public string GetText(string namespaceKey, string typeKey, string name)
        {
            var key = string.Join(".", new[] { namespaceKey, typeKey, name }.Where(p => !string.IsNullOrEmpty(p)));
            return _resourceManager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
        }
    }
}
