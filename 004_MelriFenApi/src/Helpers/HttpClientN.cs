using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MelriFen.Api.Api;
using Newtonsoft.Json;

namespace MelriFen.Api.Helpers
{
    /// <summary>
    /// HttpClient helpers built on Newtonsoft.Json, so request bodies keep the JsonProperty names
    /// the DTOs declare.
    /// </summary>
    public static class HttpClientN
    {
        public static Task<HttpResponseMessage> PostAsJsonAsync<T>(this HttpClient httpClient, string requestUri, T value)
        {
            return httpClient.PostAsync(requestUri, new StringContent(JsonConvert.SerializeObject(value), Encoding.UTF8, Constants.HeaderJson));
        }

        /// <summary>
        /// The inputs of a failed call as one log text, e.g. "[a@b.c, 370600]".
        /// </summary>
        public static string LogErrorInFormat(params string[] values)
        {
            return "[" + string.Join(", ", values) + "]";
        }
    }
}
