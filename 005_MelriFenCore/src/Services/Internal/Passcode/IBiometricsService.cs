/*
 * Contract for biometric sign-in: a synchronous permission check, an async toggle, an async query
 * that returns a BiometricsType, and an async authentication that returns a bool.
 */
using System.Threading.Tasks;
using MelriFen.Core.Services.Internal.Biometrics;

namespace MelriFen.Core.Services.Internal.Passcode
{
    public interface IBiometricsService
    {
        bool IsUserGrantedAccessToUseBiometrics();
        Task UseBiometrics(bool enable);
        Task<BiometricsType> IsBiometricsPossible();
        Task<bool> AuthenticateWithBiometrics();
    }
}
