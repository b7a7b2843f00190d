// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): shown as a page or a tab.
using System;

namespace MvvmCross.Platforms.Android.Presenters.Attributes
{
    /// <summary>
    /// The fragment becomes a page, titled Title, of the view pager ViewPagerResourceId in the
    /// host activity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxViewPagerFragmentPresentationAttribute : MvxFragmentPresentationAttribute
    {
        public string Title { get; set; }

        public int ViewPagerResourceId { get; set; }
    }

    /// <summary>
    /// As a page, with the tab layout TabLayoutResourceId showing the pager's pages as tabs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MvxTabLayoutPresentationAttribute : MvxViewPagerFragmentPresentationAttribute
    {
        public int TabLayoutResourceId { get; set; }
    }
}
