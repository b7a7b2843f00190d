/*
 * Start, Pause, and a reset once app start has finished, all synchronous and without arguments.
 */
namespace MelriFen.Core.Services.Internal
{
    public interface ITimerService
    {
        void Start();

        void Pause();

        void ResetAfterAppStartFinished();
    }
}
