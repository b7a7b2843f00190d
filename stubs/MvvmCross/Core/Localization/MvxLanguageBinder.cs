// Stand-in for MvvmCross (package MvvmCross): texts of one type from the registered text provider.
namespace MvvmCross.Localization
{
    /// <summary>
    /// Asks the IMvxTextProvider in the container for namespaceName / typeName / entry key; with
    /// no provider registered, the key itself is the text.
    /// </summary>
    public class MvxLanguageBinder : IMvxLanguageBinder
    {
        private readonly string _namespaceName;
        private readonly string _typeName;

        public MvxLanguageBinder(string namespaceName, string typeName)
        {
            _namespaceName = namespaceName;
            _typeName = typeName;
        }

        public virtual string GetText(string entryKey)
        {
            var ioc = Mvx.IoCProvider;
            if (!ioc.CanResolve<IMvxTextProvider>())
                return entryKey;
            return ioc.Resolve<IMvxTextProvider>().GetText(_namespaceName, _typeName, entryKey);
        }
    }
}
