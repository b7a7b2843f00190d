// Stand-in for Plugin.Fingerprint (with .Abstractions): the phone has no biometric sensor, so
// biometrics are not available and a prompt is never passed.
using System;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }

        public string Reason { get; }

        public bool AllowAlternativeAuthentication { get; set; }
    }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated { get; set; }
    }
}

namespace Plugin.Fingerprint
{
    public static partial class CrossFingerprint
    {
        public static FingerprintImplementation Current { get; } = new();
    }

    public class FingerprintImplementation
    {
        /// <summary>
        /// The argument is ignored here, while the plugin checks what the device offers.
        /// </summary>
        public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication) => Task.FromResult(false);

        public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig)
        {
            // A console line replaces the plugin's dialog, and the result comes back at once.
            Console.WriteLine($"[device] biometric prompt: {authRequestConfig.Title}: no sensor, not passed");
            return Task.FromResult(new FingerprintAuthenticationResult());
        }
    }
}
