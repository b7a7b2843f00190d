/*
 * Answers each connection with one HTTP/1.1 exchange, so the Api tests run the app's real
 * HttpClient code locally. The constructor starts listening, and a background accept loop hands
 * each connection to Serve. Serve parses the request, records it in Requests, asks the handler for
 * a Reply, writes it back and closes the connection. TestApiHeaders and TestErrorHandler give
 * fixed answers for the app's header and error hooks.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using MelriFen.Api.Enum;
using MelriFen.Api.Interfaces;

namespace MelriFen.Tests.Api;

/// <summary>
/// A minimal HTTP/1.1 server on 127.0.0.1 for the Api tests: each request gets the reply the
/// test's handler builds, and is recorded.
/// </summary>
public sealed class LocalServer : IDisposable
{
    public sealed record Request(string Method, string Path, Dictionary<string, string> Headers, string Body);

    public sealed record Reply(int Status, string Body = "", params (string Name, string Value)[] Headers);

    /// <summary>
    /// Port 0 lets the OS pick a free port, and Url reads the real port after Start.
    /// </summary>
    private readonly TcpListener _listener = new(IPAddress.Loopback, 0);
    private readonly Func<Request, Reply> _handler;

    public LocalServer(Func<Request, Reply> handler)
    {
        _handler = handler;
        _listener.Start();
        _ = Task.Run(AcceptLoop);
    }

    public string Url => $"http://127.0.0.1:{((IPEndPoint)_listener.LocalEndpoint).Port}/";

    public ConcurrentQueue<Request> Requests { get; } = new();

    public int Count(string path) => Requests.Count(r => r.Path == path);

    private async Task AcceptLoop()
    {
        while (true)
        {
            TcpClient client;
            // Dispose stops the listener, which makes the pending accept throw and ends the loop.
            try { client = await _listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            _ = Task.Run(() => Serve(client));
        }
    }

    private void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var head = new StringBuilder();
            // The head is read one byte at a time up to the blank line, so no body byte is
            // consumed. A connection that closes first is dropped without being recorded.
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                var b = stream.ReadByte();
                if (b < 0) return;
                head.Append((char)b);
            }
            var lines = head.ToString().Split("\r\n", StringSplitOptions.RemoveEmptyEntries);
            var first = lines[0].Split(' ');
            var headers = lines.Skip(1).Select(l => l.Split(':', 2))
                .ToDictionary(p => p[0].Trim(), p => p[1].Trim(), StringComparer.OrdinalIgnoreCase);
            var body = new byte[headers.TryGetValue("Content-Length", out var length) ? int.Parse(length) : 0];
            // Read can return fewer bytes than requested, so the loop repeats until Content-Length
            // bytes are in.
            for (var read = 0; read < body.Length;) read += stream.Read(body, read, body.Length - read);

            var request = new Request(first[0], first[1], headers, Encoding.UTF8.GetString(body));
            // The request is recorded before the handler runs, so Requests.Last() in a test is the
            // request just answered.
            Requests.Enqueue(request);
            var reply = _handler(request);

            var content = Encoding.UTF8.GetBytes(reply.Body);
            var text = new StringBuilder($"HTTP/1.1 {reply.Status} {(HttpStatusCode)reply.Status}\r\n");
            foreach (var (name, value) in reply.Headers) text.Append($"{name}: {value}\r\n");
            // HTTP gives a 304 no body, so neither the content headers nor the content are written
            // for it.
            if (reply.Status != 304) text.Append($"Content-Type: application/json\r\nContent-Length: {content.Length}\r\n");
            // The using blocks close the socket after this single reply, and Connection: close
            // tells the client not to reuse it.
            text.Append("Connection: close\r\n\r\n");
            stream.Write(Encoding.ASCII.GetBytes(text.ToString()));
            if (reply.Status != 304) stream.Write(content);
        }
    }

    public void Dispose() => _listener.Stop();
}

/// <summary>
/// The host's part of the request headers, as the app's own IApiHeaders gives it.
/// </summary>
sealed class TestApiHeaders(string token) : IApiHeaders
{
    public DeviceType GetDeviceType() => DeviceType.Android;
    public List<KeyValuePair<string, string>> GetHeaders() => new();
    /// <summary>
    /// The token string is sent as the bearer credential, which is how HttpCacheTests makes two
    /// users.
    /// </summary>
    public AuthenticationHeaderValue GetAuthenticationHeader() => new("Bearer", token);
    public void AddRemainingHeaders(HttpRequestHeaders headers, long ticks, string hash) => headers.Add("Token", hash);
    public void AddRemainingHeaders(IDictionary<string, string> headers, long ticks, string hash) => headers.Add("Token", hash);
    public string GetPasscodeTokenHeader() => null;
    public List<string> GetCertificatePublicKeys() => new();
    public List<string> GetValidSslSubjects() => new();
    public string GetId() => "device";
    public string GetFormat() => "{0}{1}{2}{3}";
    public string GetString() => "s";
    public string GetUser() => null;
}

sealed class TestErrorHandler : IApiErrorHandler
{
    public ConcurrentQueue<string> Errors { get; } = new();
    /// <summary>
    /// Only the remark is kept, and BaseApiTests matches it against the request path.
    /// </summary>
    public void LogError(Exception ex, string remark) => Errors.Enqueue(remark);
    public void Trace(string message) { }
    public int Platform => 1;
}
