/*
 * None aliases NotAvailable, both 0, so they compare equal; NoBiometrics is 3.
 */
namespace MelriFen.Core.Services.Internal.Biometrics
{
	public enum BiometricsType
	{
		NotAvailable,
		TouchId,
		FaceId,
		NoBiometrics = 3,
		None = NotAvailable,
	}
}
