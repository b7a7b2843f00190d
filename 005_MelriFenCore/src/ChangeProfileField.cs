/*
 * Names which profile field a change targets, with None as zero.
 */
namespace MelriFen.Core
{
	public enum ChangeProfileField
	{
		None,
		MobilePhone,
		Email,
		Name,
		Username
	}
}
