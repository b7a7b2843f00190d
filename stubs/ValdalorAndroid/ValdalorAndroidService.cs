// Stand-in for Valdalor.Android.ValdalorAndroidService, the Android side of Valdalor's identity check: the SDK takes
// the document and the face with the phone's camera and hands the identification (the token the backend opened) to
// Valdalor's server. Here the pictures are taken as given and the identification is handed to the server at the
// setting MELRIFEN_VALDALOR_URL (unset: MELRIFEN_BACKEND_URL, whose stand-in serves Valdalor's sandbox under /v3/);
// Completed is raised with the identification once the server has taken it, Failed with the identification and
// the reason where the server refuses it or cannot be reached. Both come on a worker thread, as the SDK's do.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Valdalor.Core;

namespace Valdalor.Android
{
    public class ValdalorAndroidService : IValdalorService
    {
        private Context _context;
        private bool _liveEnv;

        public event EventHandler<string> Completed;

        public event EventHandler<Tuple<string, string>> Failed;

        public void SetContext(Context context)
        {
            _context = context;
        }

        public void Init(bool liveEnv)
        {
            _liveEnv = liveEnv;
        }

        public void StartProcess(string token)
        {
            Console.WriteLine($"[device] identity check ({(_liveEnv ? "live" : "sandbox")}) of identification {token}: document and face taken, handing it to Valdalor");
            Task.Run(async () =>
            {
                string refusal;
                try
                {
                    var server = Environment.GetEnvironmentVariable("MELRIFEN_VALDALOR_URL") ?? Environment.GetEnvironmentVariable("MELRIFEN_BACKEND_URL")
                                 ?? throw new InvalidOperationException("no Valdalor server is set");
                    using var client = new HttpClient { BaseAddress = new Uri(server) };
                    using var response = await client.PostAsync($"v3/identifications/{Uri.EscapeDataString(token)}/complete", null);
                    if (response.IsSuccessStatusCode)
                    {
                        Console.WriteLine($"[device] identity check of identification {token}: completed");
                        Completed?.Invoke(this, token);
                        return;
                    }
                    refusal = $"{(int)response.StatusCode} {await response.Content.ReadAsStringAsync()}";
                }
                catch (Exception e)
                {
                    refusal = e.Message;
                }
                Console.WriteLine($"[device] identity check of identification {token}: failed, {refusal}");
                Failed?.Invoke(this, Tuple.Create(token, refusal));
            });
        }
    }
}
