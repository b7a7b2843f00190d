/*
 * Runs a one-second thread-pool timer that publishes a TimerTickMessage on each tick, carrying a
 * tick counter and whether app start has finished. Start, Pause and ResetAfterAppStartFinished
 * create and dispose the one timer. Restarting is the only way to change the app-start flag, and
 * each restart begins counting again from 0.
 */
using MelriFen.Core.Messages;
using MvvmCross;

namespace MelriFen.Core.Services.Internal
{
    public class TimerService : ITimerService
    {
        private readonly ICommonService _commonService;

        private Timer _timer;
        private bool _isAppStartFinished;


        [MvvmCross.Preserve]
        public TimerService(ICommonService commonService)
        {
            _commonService = commonService;
            _isAppStartFinished = false;
        }

        public void Start()
        {
            if (_timer != null)
            {
                return;
            }
            // Fires immediately and then every 1000 ms. The state object is created once per Start
            // and shared by all its ticks, so the flag is fixed for this timer's life.
            _timer = new Timer(TimerTick,
                new TimerState
                {
                    Counter = 0,
                    IsAppStartFinished = _isAppStartFinished
                }, 0, 1000);
        }

        public void Pause()
        {
            if (_timer == null)
            {
                return;
            }

            _timer.Dispose();
            _timer = null;
        }


        /// <summary>
        /// Restarts the timer so that a new state object carries IsAppStartFinished = true and the
        /// counter goes back to 0.
        /// </summary>
        public void ResetAfterAppStartFinished()
        {
            Pause();
            _isAppStartFinished = true;
            Start();
        }

        private void TimerTick(object timerState)
        {
            var state = timerState as TimerState;
            // The message gets a copy taken before the increment, so successive ticks carry 0, 1,
            // 2 and so on. Interlocked guards the shared counter, since thread-pool callbacks can
            // overlap.
            var res = new TimerState
            {
                Counter = state!.Counter,
                IsAppStartFinished = state.IsAppStartFinished,
            };
            Interlocked.Increment(ref state.Counter);
            _commonService.Messenger.Publish(new TimerTickMessage(this, res));
        }
    }

    public class TimerState
    {
        public int Counter;
        public bool IsAppStartFinished;
    }
}
