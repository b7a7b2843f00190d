// Stand-in for MvvmCross (package MvvmCross): a view model's source of localized texts.
namespace MvvmCross.Localization
{
    public interface IMvxLanguageBinder
    {
        string GetText(string entryKey);
    }

    /// <summary>
    /// View models expose their texts through this for the views to bind to.
    /// </summary>
    public interface IMvxLocalizedTextSourceOwner
    {
        IMvxLanguageBinder LocalizedTextSource { get; }
    }
}
