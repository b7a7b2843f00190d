// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the UI-thread dispatcher.
using System;
using Android.OS;
using MvvmCross.Base;

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>
    /// The main thread is the one of the device's loop (Looper.MainLooper); work asked for from
    /// another thread is posted to it through a Handler, work asked for on it runs at once.
    /// </summary>
    public class MvxAndroidMainThreadDispatcher : MvxMainThreadAsyncDispatcher
    {
        private readonly Handler _handler = new Handler(Looper.MainLooper);

        public override bool IsOnMainThread => Looper.MainLooper.IsCurrentThread;

        public override bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            if (IsOnMainThread)
            {
                ExceptionMaskedAction(action, maskExceptions);
                return true;
            }
            return _handler.Post(() => ExceptionMaskedAction(action, maskExceptions));
        }
    }
}
