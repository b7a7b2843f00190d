// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): view models handed to new activities.
using System.Collections.Generic;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>
    /// The presenter keeps the view model of an activity it starts here, under a key it puts in
    /// the intent's extras (MvxAndroidViewPresenter.ViewModelRequestBundleKey); the activity takes
    /// it out when it is created.
    /// </summary>
    public static class MvxChildViewModelCache
    {
        private static readonly Dictionary<int, IMvxViewModel> ViewModels = new Dictionary<int, IMvxViewModel>();
        private static int _nextKey = 1;

        public static int Cache(IMvxViewModel viewModel)
        {
            lock (ViewModels)
            {
                var key = _nextKey++;
                ViewModels[key] = viewModel;
                return key;
            }
        }

        /// <summary>
        /// Null when nothing is kept under the key (or it was taken already).
        /// </summary>
        public static IMvxViewModel Take(int key)
        {
            lock (ViewModels)
            {
                if (!ViewModels.TryGetValue(key, out var viewModel))
                    return null;
                ViewModels.Remove(key);
                return viewModel;
            }
        }
    }
}
