// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): pages and tabs of the presenter.
using System;
using AndroidX.Fragment.App;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Presenters
{
    public partial class MvxAndroidViewPresenter
    {
        protected virtual void ShowViewPagerFragment(FragmentActivity host, MvxViewPagerFragmentPresentationAttribute attribute, IMvxViewModel viewModel)
        {
            throw new NotSupportedException("View pager pages are not shown yet");
        }

        protected virtual bool CloseViewPagerFragment(Fragment fragment) => false;
    }
}
