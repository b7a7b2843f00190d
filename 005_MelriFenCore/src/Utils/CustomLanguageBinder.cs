using MelriFen.Core.Extensions;
using MvvmCross.Localization;

namespace MelriFen.Core.Utils
{
    /// <summary>
    /// The texts of one view model: a key K of view model T is looked up as "T.K" in the app's
    /// translations (downloaded ones first, then the built-in ones).
    /// </summary>
    public class CustomLanguageBinder : MvxLanguageBinder
    {
        public CustomLanguageBinder(string namespaceName, string typeName) : base(namespaceName, typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }

        public override string GetText(string entryKey)
        {
            return $"{TypeName}.{entryKey}".GetTranslated();
        }
    }
}
