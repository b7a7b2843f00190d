/*
 * Keeps lazily created EvvaDor SDK instances keyed by country and sends a user's login profile to
 * the instance for the given country. The dictionary starts with empty slots for LT, EE and LV.
 * GetInstance fills a slot on first use through CreateConfig and reuses it after that. A code
 * without a slot gets no instance, so a login for any other country is dropped without an error.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Business.EvvaDor;
using MelriFen.Core.Utils;
using Com.Evvador.Android.Sdk;
using Android.App;
using Logger = MelriFen.Core.Utils.Logger;

namespace MelriFen.Android.Services
{
    /// <summary>
    /// One EvvaDor instance per supported country, so each market's profiles go to its own
    /// account.
    /// </summary>
    public class EvvaDorClient : IEvvaDorClient
    {
        /// <summary>
        /// Whether a key is present decides if a country is supported; a null value only means its
        /// instance has not been created yet.
        /// </summary>
        private readonly Dictionary<CountryCode, EvvaDorAPI> _instances;

        public EvvaDorClient()
        {
            _instances = new Dictionary<CountryCode, EvvaDorAPI>
            {
                { CountryCode.LT, null },
                { CountryCode.EE, null },
                { CountryCode.LV, null }
            };
        }

        public async void OnUserLogin(string id, string name, string email, string phone, CountryCode countryCode)
        {
            var instance = GetInstance(countryCode);
            
            if (instance != null)
            {
                // The profile keys are fixed field names passed to the SDK, and each string value
                // is converted to a Java object implicitly.
                IDictionary<string, Java.Lang.Object> customProfile = new Dictionary<string, Java.Lang.Object>()
                {
                    { "Name", name },
                    { "Identity", id },
                    { "Email", email },
                    { "Phone", phone }
                };
                
                instance.OnUserLogin(customProfile);

                await Task.Delay(2000);
            }
        }
        
        private EvvaDorAPI GetInstance(CountryCode code)
        {
            if (_instances.ContainsKey(code))
            {
                // If CreateConfig returns null, the slot stays null and creation is tried again on
                // the next login for that country.
                if (_instances[code] is null)
                {
                    _instances[code] = CreateConfig(code);
                }

                return _instances[code];
            }

            return null;
        }
        
        /// <summary>
        /// Each supported code builds its own instance config from that country's account id and
        /// token, tied to the application context.
        /// </summary>
        private static EvvaDorAPI CreateConfig(CountryCode code)
        {
            switch (code)
            {
                case CountryCode.LT:
                    return EvvaDorAPI.InstanceWithConfig(Application.Context, EvvaDorInstanceConfig.CreateInstance(Application.Context, "YOUR_EVVADOR_ACCOUNT_ID_LT", "YOUR_EVVADOR_TOKEN_LT"));

                case CountryCode.EE:
                    return EvvaDorAPI.InstanceWithConfig(Application.Context, EvvaDorInstanceConfig.CreateInstance(Application.Context, "YOUR_EVVADOR_ACCOUNT_ID_EE", "YOUR_EVVADOR_TOKEN_EE"));

                case CountryCode.LV:
                    return EvvaDorAPI.InstanceWithConfig(Application.Context, EvvaDorInstanceConfig.CreateInstance(Application.Context, "YOUR_EVVADOR_ACCOUNT_ID_LV", "YOUR_EVVADOR_TOKEN_LV"));
            }
            
            // Reached only for a code that has a slot in _instances but no case above; GetInstance
            // then returns null and the login is skipped.
            Logger.Error($"Could not create config for EvvaDor {code}");
            return null;

        }
    }
}
