// Stand-in for MvvmCross (package MvvmCross): dispatcher base and the default inline dispatcher.
using System;
using System.Threading.Tasks;
using MvvmCross.Logging;

namespace MvvmCross.Base
{
    /// <summary>
    /// A host dispatcher only says whether it is on its main thread and how to queue work there;
    /// the awaitable forms are built on that.
    /// </summary>
    public abstract class MvxMainThreadAsyncDispatcher : IMvxMainThreadAsyncDispatcher
    {
        public abstract bool IsOnMainThread { get; }

        public abstract bool RequestMainThreadAction(Action action, bool maskExceptions = true);

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
        {
            return ExecuteOnMainThreadAsync(() =>
            {
                action();
                return Task.CompletedTask;
            }, maskExceptions);
        }

        public Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
        {
            var completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            RequestMainThreadAction(() => Run(action, maskExceptions, completion), false);
            return completion.Task;
        }

        private static async void Run(Func<Task> action, bool maskExceptions, TaskCompletionSource<bool> completion)
        {
            try
            {
                await action();
                completion.TrySetResult(true);
            }
            catch (Exception exception)
            {
                if (maskExceptions)
                {
                    MvxLog.Error(exception, "Exception masked on the main thread");
                    completion.TrySetResult(false);
                }
                else
                {
                    completion.TrySetException(exception);
                }
            }
        }

        protected static void ExceptionMaskedAction(Action action, bool maskExceptions)
        {
            if (!maskExceptions)
            {
                action();
                return;
            }

            try
            {
                action();
            }
            catch (Exception exception)
            {
                MvxLog.Error(exception, "Exception masked on the main thread");
            }
        }

        /// <summary>
        /// The dispatcher the host registered, else the inline one.
        /// </summary>
        internal static IMvxMainThreadAsyncDispatcher Current
        {
            get
            {
                var ioc = Mvx.IoCProvider;
                return ioc.CanResolve<IMvxMainThreadAsyncDispatcher>()
                    ? ioc.Resolve<IMvxMainThreadAsyncDispatcher>()
                    : MvxInlineMainThreadAsyncDispatcher.Instance;
            }
        }
    }

    /// <summary>
    /// With no host, every thread counts as the main thread and work runs where it is asked for.
    /// </summary>
    public class MvxInlineMainThreadAsyncDispatcher : MvxMainThreadAsyncDispatcher
    {
        internal static readonly MvxInlineMainThreadAsyncDispatcher Instance = new MvxInlineMainThreadAsyncDispatcher();

        public override bool IsOnMainThread => true;

        public override bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            ExceptionMaskedAction(action, maskExceptions);
            return true;
        }
    }
}
