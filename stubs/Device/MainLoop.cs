// Stands in for the phone: its main thread's loop (Android's main Looper). One thread runs, in order, the work
// posted to it (Handler.Post, RunOnUiThread, MainThread, MvvmCross's dispatcher, awaits resumed on the main thread
// through its SynchronizationContext, as on Android); the input thread hands it each command and waits until
// the app is idle again.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace MelriFen.Device
{
    public sealed class MainLoop : SynchronizationContext
    {
        private readonly Queue<Action> _queue = new Queue<Action>();
        private readonly Thread _thread;
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private long _lastBusy;
        private bool _running, _stopped;

        public MainLoop(Action<Exception> crashed)
        {
            Crashed = crashed;
            _thread = new Thread(Run) { Name = "main", IsBackground = true };
            _thread.Start();
        }

        public Action<Exception> Crashed { get; }

        public int ThreadId => _thread.ManagedThreadId;

        public bool IsCurrent => Environment.CurrentManagedThreadId == _thread.ManagedThreadId;

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        public void Enqueue(Action action)
        {
            lock (_queue)
            {
                if (_stopped)
                    return;
                _queue.Enqueue(action);
                _lastBusy = _clock.ElapsedMilliseconds;
                Monitor.PulseAll(_queue);
            }
        }

        /// <summary>Runs the action on the loop and waits for it (inline when called on the loop).</summary>
        public void Invoke(Action action)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            Exception failed = null;
            using var done = new ManualResetEventSlim();
            Enqueue(() =>
            {
                try { action(); }
                catch (Exception e) { failed = e; }
                finally { done.Set(); }
            });
            while (!done.Wait(100))
                if (_stopped)
                    return;
            if (failed != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();
        }

        /// <summary>Waits until nothing has run or been posted for quietMs (at most maxMs).</summary>
        public void Settle(int quietMs = 400, int maxMs = 10000)
        {
            var end = _clock.ElapsedMilliseconds + maxMs;
            while (_clock.ElapsedMilliseconds < end)
            {
                lock (_queue)
                {
                    if (_stopped || (_queue.Count == 0 && !_running && _clock.ElapsedMilliseconds - _lastBusy >= quietMs))
                        return;
                }
                Thread.Sleep(20);
            }
        }

        public void Stop()
        {
            lock (_queue)
            {
                _stopped = true;
                Monitor.PulseAll(_queue);
            }
        }

        private void Run()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action next;
                lock (_queue)
                {
                    while (_queue.Count == 0 && !_stopped)
                        Monitor.Wait(_queue);
                    if (_stopped)
                        return;
                    next = _queue.Dequeue();
                    _running = true;
                }
                try
                {
                    next();
                }
                catch (Exception e)
                {
                    Crashed(e);
                }
                finally
                {
                    lock (_queue)
                    {
                        _running = false;
                        _lastBusy = _clock.ElapsedMilliseconds;
                    }
                }
            }
        }
    }
}
