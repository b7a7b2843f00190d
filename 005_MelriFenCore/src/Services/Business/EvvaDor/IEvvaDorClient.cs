/*
 * Receives a user's id, name, email, phone and country code in one synchronous login call.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.Services.Business.EvvaDor
{
    public interface IEvvaDorClient
    {
        void OnUserLogin(string id, string name, string email, string phone, CountryCode countryCode);
    }
}
