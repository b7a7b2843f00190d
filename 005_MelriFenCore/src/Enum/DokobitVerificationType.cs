/*
 * The two verification types, SmartId and MobileId, numbered 0 and 1.
 */
namespace MelriFen.Core.Enum
{
	public enum DokobitVerificationType
	{
		SmartId,
		MobileId
	}
}
