/*
 * Obtains an identification id from the sandbox verification API in two HTTP calls. It first
 * exchanges Basic credentials for an OAuth access token, then starts an identification for a fixed
 * email using that token. Each call to the method builds its own HttpClient, and any non-success
 * status throws.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace Valdalor.Core;

public class ValdalorTestHelper
{
    public ValdalorTestHelper()
    {
    }
    
    public async Task<string> GetIdentificationId()
    {
        var httpClient = new HttpClient
        {
            BaseAddress = new Uri("https://sandbox-verifid.valdalor.com/v3/")
        };
        
        httpClient.DefaultRequestHeaders.Authorization
            = new AuthenticationHeaderValue("Basic", 
                "<BASIC_AUTH_CREDENTIALS>");
        
        // The token request has an empty body, so only the Basic header carries the credentials.
        var authResponse = await httpClient.PostAsync("oauth/token", new StringContent(string.Empty));
        if (!authResponse.IsSuccessStatusCode)
        {
            throw new Exception("Failed Valdalor authorization");
        }

        var authContent = await authResponse.Content.ReadAsStringAsync();
        var authObject = JsonSerializer.Deserialize<JsonElement>(authContent);
        // GetProperty throws if access_token is absent.
        var accessToken = authObject.GetProperty("access_token").GetString();
        
        // Replacing the default header means the identification request sends only the bearer
        // token.
        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        var identificationResponse = await httpClient.PostAsync(
            "identifications/start", 
            new StringContent(JsonSerializer.Serialize(new
            {
                email = "test@test.example"
            }), 
                Encoding.UTF8, "application/json"));

        if (!identificationResponse.IsSuccessStatusCode)
        {
            throw new Exception("Failed Valdalor identification request");
        }
        
        var identResponseContent = await identificationResponse.Content.ReadAsStringAsync();
        var responseObject = JsonSerializer.Deserialize<JsonElement>(identResponseContent);
        // GetString yields null when identificationId is JSON null, and that null is returned as
        // is.
        var identificationId = responseObject.GetProperty("identificationId").GetString();

        return identificationId;
    }
}
