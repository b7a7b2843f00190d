// Request and reply helpers of the MelriFen backend stand-in.
using System.Text;
using Newtonsoft.Json;

namespace MelriFen.Backend;

public static class Http
{
    public static User U(HttpContext c) => (User)c.Items["user"];

    public static string Digits(string s) => new((s ?? "").Where(char.IsDigit).ToArray());

    public static string Device(HttpContext c) => c.Request.Headers["DeviceId"].ToString();

    /// <summary>Bodies are read with Newtonsoft.Json, so the DTOs' JsonProperty names apply as the client writes them.</summary>
    public static async Task<T> Body<T>(HttpContext c)
    {
        var text = await new StreamReader(c.Request.Body).ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? default : JsonConvert.DeserializeObject<T>(text);
    }

    public static IResult Json(object o, int status = 200) =>
        Results.Text(JsonConvert.SerializeObject(o), "application/json", Encoding.UTF8, status);

    /// <summary>The error body the app reads: "message" is shown, "error" is the key it compares.</summary>
    public static IResult Error(string key, string message, int status = 400) => Json(new { message, error = key }, status);
}
