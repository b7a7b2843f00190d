/*
 * Normal and StayOpen are set to 3 and 4, which matches their positions; Last is 0 and the
 * default.
 */
namespace MelriFen.Core.ViewModels
{
    public enum CloseBehaviourEnum
    {
        Last,
        StackWithRoot,
        StackUntilRoot,
        Normal = 3,
        StayOpen = 4,
    }
}
