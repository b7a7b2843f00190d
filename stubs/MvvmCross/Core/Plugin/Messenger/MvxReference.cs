// Stand-in for MvvmCross.Plugin.Messenger (package MvvmCross.Plugin.Messenger).
namespace MvvmCross.Plugin.Messenger
{
    /// <summary>
    /// Weak: the messenger does not keep the subscriber alive; the subscription lasts while the
    /// delivery action's target (or the subscription token) is alive. Strong: it lasts until
    /// unsubscribed.
    /// </summary>
    public enum MvxReference
    {
        Weak,
        Strong
    }
}
