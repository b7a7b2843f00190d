/*
 * Feeds the view model's OnBoardingItems to a ViewPager. For each position it builds a new
 * OnboardingViewItem, fills it from that item and adds it to the pager; it removes the view again
 * on destroy. The view itself is the page key, so IsViewFromObject compares references.
 * SetPrimaryItem writes the pager's current position back to the view model's Index, which
 * OnboardingView watches.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.ViewPager.Widget;
using MelriFen.Android.Views;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Carpool.Onboarding;

namespace MelriFen.Android.Views
{
    public class OnboardingAdapter : PagerAdapter
    {
        private readonly Context _context;
        private readonly OnboardingViewModel _vm;

        public OnboardingAdapter(Context context, OnboardingViewModel vm) {
            _context = context;
            _vm = vm;
        }

        /// <summary>
        /// Read from the list on each call, so it reflects the list at that moment.
        /// </summary>
        public override int Count => _vm.OnBoardingItems.Count;

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => view == @object;

        [Obsolete]
        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            var itemView = new OnboardingViewItem(_context);

            itemView.UpdateData(_vm.OnBoardingItems[position]);

            container.JavaCast<ViewPager>().AddView(itemView);

            return itemView;
        }

        [Obsolete]
        public override void DestroyItem(View container, int position, Java.Lang.Object @object)
        {
            container.JavaCast<ViewPager>().RemoveView(@object as View);
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            // Index is written only when the position actually differs, not on every
            // SetPrimaryItem call.
            if (position != _vm.Index)
            {
                _vm.Index = position;
            }

            base.SetPrimaryItem(container, position, @object);
        }
    }
}
