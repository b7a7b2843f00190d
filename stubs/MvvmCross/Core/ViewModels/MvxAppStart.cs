// Stand-in for MvvmCross (package MvvmCross): the start logic that shows the first view model.
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Navigation;

namespace MvvmCross.ViewModels
{
    public interface IMvxAppStart
    {
        bool IsStarted { get; }

        /// <summary>
        /// The host's launcher calls this; only the first call navigates.
        /// </summary>
        Task StartAsync(object hint = null);

        /// <summary>
        /// The host calls this once the app's last activity is gone: the next launch starts the app again.
        /// </summary>
        void ResetStart();
    }

    public abstract class MvxAppStart : IMvxAppStart
    {
        private int _started;

        protected MvxAppStart(IMvxApplication application, IMvxNavigationService navigationService)
        {
            Application = application;
            NavigationService = navigationService;
        }

        protected IMvxApplication Application { get; }

        protected IMvxNavigationService NavigationService { get; }

        public bool IsStarted => Volatile.Read(ref _started) != 0;

        public Task StartAsync(object hint = null)
        {
            if (Interlocked.Exchange(ref _started, 1) != 0)
                return Task.CompletedTask;
            return NavigateToFirstViewModel(hint);
        }

        public void ResetStart() => Volatile.Write(ref _started, 0);

        protected abstract Task NavigateToFirstViewModel(object hint = null);
    }
}
