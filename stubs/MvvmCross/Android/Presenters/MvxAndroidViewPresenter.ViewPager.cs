// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): pages and tabs of the presenter.
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.ViewPager;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Presenters
{
    public partial class MvxAndroidViewPresenter
    {
        /// <summary>
        /// The fragment becomes the last page of the host's view pager (ViewPagerResourceId),
        /// whose adapter is made here the first time. The tab layout (TabLayoutResourceId) is
        /// left to the host: its tabs are the pager's pages.
        /// </summary>
        protected virtual void ShowViewPagerFragment(FragmentActivity host, MvxViewPagerFragmentPresentationAttribute attribute, IMvxViewModel viewModel)
        {
            var pager = host.FindViewById(attribute.ViewPagerResourceId) as ViewPager
                        ?? throw new InvalidOperationException($"No view pager to show {attribute.ViewType?.Name} in");
            if (!(pager.Adapter is MvxCachingFragmentStatePagerAdapter adapter))
            {
                adapter = new MvxCachingFragmentStatePagerAdapter(host, host.SupportFragmentManager, new List<MvxViewPagerFragmentInfo>());
                pager.Adapter = adapter;
            }
            adapter.FragmentsInfo.Add(new MvxViewPagerFragmentInfo(attribute.Title, attribute.Tag ?? attribute.ViewType.FullName,
                attribute.ViewType, viewModel));
            adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// The page of the fragment leaves its pager.
        /// </summary>
        protected virtual bool CloseViewPagerFragment(Fragment fragment)
        {
            foreach (var host in LiveActivitiesTopFirst.OfType<FragmentActivity>())
            {
                foreach (var pager in Descendants(host.Window.DecorView).OfType<ViewPager>())
                {
                    if (!(pager.Adapter is MvxCachingFragmentStatePagerAdapter adapter))
                        continue;
                    var removed = adapter.FragmentsInfo.RemoveAll(info => info.CachedFragment == fragment);
                    if (removed == 0)
                        continue;
                    adapter.NotifyDataSetChanged();
                    return true;
                }
            }
            return false;
        }

        private static IEnumerable<global::Android.Views.View> Descendants(global::Android.Views.View view)
        {
            yield return view;
            if (view is global::Android.Views.ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var child in Descendants(group.GetChildAt(i)))
                        yield return child;
                }
            }
        }
    }
}
