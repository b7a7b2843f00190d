// Stand-in for MvvmCross (package MvvmCross): localized texts by namespace, type and name.
namespace MvvmCross.Localization
{
    public interface IMvxTextProvider
    {
        string GetText(string namespaceKey, string typeKey, string name);
    }
}
