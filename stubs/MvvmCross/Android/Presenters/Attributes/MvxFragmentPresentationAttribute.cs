// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): shown as a fragment.
using System;
using MvvmCross.Presenters.Attributes;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    /// <summary>
    /// The fragment replaces those in the container view FragmentContentId of the activity that
    /// shows ActivityHostViewModelType (the current activity when none is named; that activity
    /// is started first when another one is on top). AddToBackStack lets back (and Close) take
    /// it away again. The animations are kept on the transaction, not played.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxFragmentPresentationAttribute : MvxBasePresentationAttribute
    {
        public const int DefaultFragmentContentId = global::Android.Resource.Id.Content;
        public const int DefaultAnimation = int.MinValue;

        public MvxFragmentPresentationAttribute(
            Type activityHostViewModelType = null,
            int fragmentContentId = DefaultFragmentContentId,
            bool addToBackStack = false,
            int enterAnimation = DefaultAnimation,
            int exitAnimation = DefaultAnimation,
            int popEnterAnimation = DefaultAnimation,
            int popExitAnimation = DefaultAnimation,
            string tag = null)
        {
            ActivityHostViewModelType = activityHostViewModelType;
            FragmentContentId = fragmentContentId;
            AddToBackStack = addToBackStack;
            EnterAnimation = enterAnimation;
            ExitAnimation = exitAnimation;
            PopEnterAnimation = popEnterAnimation;
            PopExitAnimation = popExitAnimation;
            Tag = tag;
        }

        public Type ActivityHostViewModelType { get; set; }

        public int FragmentContentId { get; set; }

        public bool AddToBackStack { get; set; }

        public int EnterAnimation { get; set; }

        public int ExitAnimation { get; set; }

        public int PopEnterAnimation { get; set; }

        public int PopExitAnimation { get; set; }

        /// <summary>
        /// The fragment's tag and back-stack name; the view type's full name when not given.
        /// </summary>
        public string Tag { get; set; }
    }
}
