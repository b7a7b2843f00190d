/*
 * Supplies an HttpClient; whether each call returns a new or shared instance is left to
 * implementers.
 */
using System.Net.Http;

namespace MelriFen.Core.Services.Business.CountrySwitch
{
    public interface ISwitchCountryHttpClientFactory
    {
        HttpClient GetHttpClient();
    }
}
