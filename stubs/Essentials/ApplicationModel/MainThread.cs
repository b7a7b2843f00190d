// Stand-in for Microsoft.Maui.ApplicationModel.MainThread: work goes to the main thread's loop
// that the device stand-in keeps, through the hooks below.
using System;
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public static class MainThread
    {
        /// <summary>Hook for the device stand-in: posts an action to the main thread's loop. None set: work runs inline.</summary>
        public static Action<Action> Dispatcher { get; set; }

        /// <summary>Hook for the device stand-in: the managed thread id of its main thread. None set: every thread counts as the main one.</summary>
        public static int? MainThreadId { get; set; }

        public static bool IsMainThread => MainThreadId is not int id || Environment.CurrentManagedThreadId == id;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread || Dispatcher == null)
            {
                action();
            }
            else
            {
                Dispatcher(action);
            }
        }

        public static Task InvokeOnMainThreadAsync(Action action) =>
            InvokeOnMainThreadAsync(() => { action(); return Task.CompletedTask; });

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) =>
            InvokeOnMainThreadAsync(async () => { await funcTask(); return true; });

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            if (IsMainThread || Dispatcher == null)
            {
                return funcTask();
            }

            var completion = new TaskCompletionSource<T>();
            Dispatcher(async () =>
            {
                try
                {
                    completion.SetResult(await funcTask());
                }
                catch (Exception exception)
                {
                    completion.SetException(exception);
                }
            });
            return completion.Task;
        }
    }
}
