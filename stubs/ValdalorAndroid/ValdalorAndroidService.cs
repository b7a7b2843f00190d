// Stand-in for Valdalor.Android.ValdalorAndroidService, the Android side of Valdalor's identity check:
// the SDK scans the document and the face with the phone's camera, which the phone stand-in does not
// have, so a started check cannot run: StartProcess throws, which its callers catch and answer with
// their error notice. Completed and Failed are never raised.
using System;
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
            var environment = _liveEnv ? "live" : "sandbox";
            Console.WriteLine($"[device] identity check ({environment}) for identification {token}: no camera, not started");
            throw new InvalidOperationException("The identity check needs the phone's camera, which this device does not have");
        }
    }
}
