// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): shown as an activity.
using System;
using Android.OS;
using MvvmCross.Presenters.Attributes;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxActivityPresentationAttribute : MvxBasePresentationAttribute
    {
        /// <summary>
        /// Put in the starting intent's extras.
        /// </summary>
        public Bundle Extras { get; set; }
    }
}
