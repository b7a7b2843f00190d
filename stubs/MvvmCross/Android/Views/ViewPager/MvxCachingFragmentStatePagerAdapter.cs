// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): pager pages shown by the presenter.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace MvvmCross.Platforms.Android.Views.ViewPager
{
    /// <summary>
    /// One page: its title and tag, the fragment type and the view model it shows.
    /// </summary>
    public class MvxViewPagerFragmentInfo
    {
        public MvxViewPagerFragmentInfo(string title, string tag, Type fragmentType, IMvxViewModel viewModel)
        {
            Title = title;
            Tag = tag;
            FragmentType = fragmentType;
            ViewModel = viewModel;
        }

        public string Title { get; }

        public string Tag { get; }

        public Type FragmentType { get; }

        public IMvxViewModel ViewModel { get; }

        /// <summary>
        /// The page's fragment, once the pager has made it.
        /// </summary>
        public Fragment CachedFragment { get; internal set; }
    }

    /// <summary>
    /// The pages are FragmentsInfo, in order; a page's fragment is made once, with its view model
    /// set, and kept while its page stands.
    /// </summary>
    public class MvxCachingFragmentStatePagerAdapter : FragmentStatePagerAdapter
    {
        public MvxCachingFragmentStatePagerAdapter(Context context, FragmentManager fragmentManager, List<MvxViewPagerFragmentInfo> fragmentsInfo)
            : base(fragmentManager)
        {
            Context = context;
            FragmentsInfo = fragmentsInfo ?? new List<MvxViewPagerFragmentInfo>();
        }

        protected MvxCachingFragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected Context Context { get; }

        public List<MvxViewPagerFragmentInfo> FragmentsInfo { get; }

        public override int Count => FragmentsInfo.Count;

        public override Fragment GetItem(int position)
        {
            var info = FragmentsInfo[position];
            if (info.CachedFragment == null)
            {
                var fragment = (Fragment)Activator.CreateInstance(info.FragmentType);
                if (fragment is IMvxFragmentView view)
                    view.ViewModel = info.ViewModel;
                info.CachedFragment = fragment;
            }
            return info.CachedFragment;
        }

        public virtual string GetPageTitle(int position) => FragmentsInfo[position].Title;

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            var index = FragmentsInfo.FindIndex(info => info.CachedFragment == @object);
            return index >= 0 ? index : PositionNone;
        }
    }
}
