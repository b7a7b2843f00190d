/*
 * Supplies HttpClient instances for app calls, optionally with encoding, and for auth.
 */
using System.Net.Http;

namespace MelriFen.Api.Interfaces
{
    public interface IHttpClientFactory
    {
        HttpClient GetHttpClientForApp(bool useEncoding = false);
        HttpClient GetHttpClientForAuth();
    }
}
