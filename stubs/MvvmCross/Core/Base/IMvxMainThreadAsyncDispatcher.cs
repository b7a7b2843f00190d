// Stand-in for MvvmCross (package MvvmCross): the main-thread dispatcher contract.
using System;
using System.Threading.Tasks;

namespace MvvmCross.Base
{
    /// <summary>
    /// Runs work on the UI thread. The host registers its own (through MvxSetup's
    /// CreateMainThreadDispatcher or straight in the IoC container); with none registered,
    /// work runs inline on the calling thread.
    /// </summary>
    public interface IMvxMainThreadDispatcher
    {
        bool IsOnMainThread { get; }

        /// <summary>
        /// Runs the action at once when already on the main thread, else queues it there.
        /// </summary>
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    public interface IMvxMainThreadAsyncDispatcher : IMvxMainThreadDispatcher
    {
        Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);

        Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true);
    }
}
