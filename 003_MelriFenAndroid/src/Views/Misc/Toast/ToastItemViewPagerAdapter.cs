/*
 * Feeds toast views to a ViewPager. Each page is a new ToastItemView built from the list entry at
 * its position, and the view itself serves as the page key. Replacing the list redraws every page,
 * and the page the pager makes primary is reported through PrimaryItemChanged.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager.Widget;
using MelriFen.Core.Models;
using Java.Lang;
using System;
using System.Collections.Generic;

namespace MelriFen.Android.Views.Misc.Toast
{
    public class ToastItemViewPagerAdapter : PagerAdapter
    {
        private readonly Context _context;
        private List<ToastModel> _toasts;

        public ToastItemViewPagerAdapter(Context context)
        {
            _context = context;
            _toasts = new List<ToastModel>();
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            base.SetPrimaryItem(container, position, @object);

            // The pager can call this more than once for the same page, so listeners may receive
            // repeated positions.
            PrimaryItemChanged?.Invoke(this, position);
        }

        public event EventHandler<int> PrimaryItemChanged;

        public override int Count
        {
            get { return _toasts.Count; }
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            // Returning PositionNone makes the pager drop and rebuild every page after
            // NotifyDataSetChanged, because pages are not matched to items.
            return PositionNone;
        }

        public override bool IsViewFromObject(global::Android.Views.View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        [Obsolete]
        public override Java.Lang.Object InstantiateItem(global::Android.Views.View container, int position)
        {
            var item = new ToastItemView(_context);
            item.UpdateData(_toasts[position]);

            var viewPager = container.JavaCast<AndroidX.ViewPager.Widget.ViewPager>();
            viewPager.AddView(item);

            return item;
        }

        [Obsolete]
        public override void DestroyItem(global::Android.Views.View container, int position, Java.Lang.Object @object)
        {
            var viewPager = container.JavaCast<AndroidX.ViewPager.Widget.ViewPager>();
            viewPager.RemoveView(@object as global::Android.Views.View);
        }

        public void UpdateData(List<ToastModel> toasts)
        {
            // The caller's list is kept by reference, not copied.
            _toasts = toasts;
            NotifyDataSetChanged();
        }
    }
}
