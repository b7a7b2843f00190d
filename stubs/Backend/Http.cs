// Request and reply helpers of the MelriFen backend stand-in.
using System.Text;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;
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

    /// <summary>The parts of a multipart upload, named by whichever Content-Disposition parameter the client set
    /// (the app's uploads use "name" or "File" and no "filename").</summary>
    public static async Task<List<(string Name, byte[] Data)>> Parts(HttpContext c)
    {
        var parts = new List<(string, byte[])>();
        if (!MediaTypeHeaderValue.TryParse(c.Request.ContentType, out var type) || type.Boundary.Length == 0) return parts;
        var reader = new MultipartReader(HeaderUtilities.RemoveQuotes(type.Boundary).Value, c.Request.Body);
        for (var section = await reader.ReadNextSectionAsync(); section != null; section = await reader.ReadNextSectionAsync())
        {
            ContentDispositionHeaderValue.TryParse(section.ContentDisposition, out var disposition);
            var name = disposition?.FileName.Value ?? disposition?.Name.Value
                       ?? disposition?.Parameters.FirstOrDefault(p => p.Name.Equals("File", StringComparison.OrdinalIgnoreCase)).Value.Value;
            using var data = new MemoryStream();
            await section.Body.CopyToAsync(data);
            parts.Add((HeaderUtilities.RemoveQuotes(name).Value ?? "image", data.ToArray()));
        }
        return parts;
    }

    public static IResult Json(object o, int status = 200) =>
        Results.Text(JsonConvert.SerializeObject(o), "application/json", Encoding.UTF8, status);

    /// <summary>The error body the app reads: "message" is shown, "error" is the key it compares.</summary>
    public static IResult Error(string key, string message, int status = 400) => Json(new { message, error = key }, status);
}
