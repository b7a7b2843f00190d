// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): which activity is on top.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidCurrentTopActivity
    {
        /// <summary>
        /// The activity last created or resumed that is neither finishing nor destroyed.
        /// </summary>
        Activity Activity { get; }
    }

    /// <summary>
    /// Follows the activities through the application's life-cycle callbacks: the live ones,
    /// the one most recently created or resumed last.
    /// </summary>
    public class MvxApplicationCallbacksCurrentTopActivity : Java.Lang.Object, IMvxAndroidCurrentTopActivity, Application.IActivityLifecycleCallbacks
    {
        private readonly List<Activity> _activities = new List<Activity>();

        public Activity Activity
        {
            get
            {
                lock (_activities)
                {
                    return _activities.LastOrDefault(a => !a.IsFinishing && !a.IsDestroyed);
                }
            }
        }

        /// <summary>
        /// The live activities, oldest first.
        /// </summary>
        public IReadOnlyList<Activity> Activities
        {
            get
            {
                lock (_activities)
                {
                    return _activities.Where(a => !a.IsDestroyed).ToList();
                }
            }
        }

        /// <summary>
        /// Raised after an activity's OnCreate has run (its content is set).
        /// </summary>
        public event EventHandler<Activity> ActivityCreated;

        /// <summary>
        /// An MvxActivity reports itself here while it is being created (before its view model is
        /// set), so that it is the current activity for what that starts.
        /// </summary>
        internal void MoveToTop(Activity activity)
        {
            lock (_activities)
            {
                _activities.Remove(activity);
                _activities.Add(activity);
            }
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            MoveToTop(activity);
            ActivityCreated?.Invoke(this, activity);
        }

        public void OnActivityResumed(Activity activity) => MoveToTop(activity);

        public void OnActivityDestroyed(Activity activity)
        {
            lock (_activities)
            {
                _activities.Remove(activity);
            }
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}
