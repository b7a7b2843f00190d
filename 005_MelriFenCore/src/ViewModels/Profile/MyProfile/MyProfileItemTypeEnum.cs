/*
 * Profile item kinds; None is set to 3, which matches its position, so the default value is
 * General, not None.
 */
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.MyProfile
{
    public enum MyProfileItemTypeEnum
    {
        General,
        Security,
        Logout,
        None = 3,
    }
}
