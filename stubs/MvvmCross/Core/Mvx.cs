// Stand-in for MvvmCross (package MvvmCross): the static entry point to the IoC container.
using MvvmCross.IoC;

namespace MvvmCross
{
    /// <summary>
    /// The process-wide container. It is made on first use, so code that runs before the setup
    /// (or tests that need no setup) finds an empty container rather than null.
    /// </summary>
    public static class Mvx
    {
        private static readonly object Lock = new object();
        private static IMvxIoCProvider _ioCProvider;

        public static IMvxIoCProvider IoCProvider
        {
            get
            {
                lock (Lock)
                {
                    return _ioCProvider ??= new MvxIoCProvider();
                }
            }
        }
    }
}
