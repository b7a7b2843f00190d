// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the bindable list view that keeps
// footer (and header) views around its bound items, as the list view it rests on does.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    public class MvxFooterListView : MvxListView
    {
        public MvxFooterListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected MvxFooterListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
