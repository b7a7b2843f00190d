/*
 * Runtime platforms: iOS is zero and Android is one.
 */
namespace MelriFen.Core.Enum
{
	public enum RuntimePlatform
	{
		iOS,
		Android,
	}
}
