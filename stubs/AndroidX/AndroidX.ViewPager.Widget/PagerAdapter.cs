// Stand-in for the AndroidX ViewPager binding (androidx.viewpager.widget.PagerAdapter): the pages' source a pager
// asks to make, drop and mark as current its pages; NotifyDataSetChanged tells the pager.
using System;
using Android.Runtime;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
	[Register ("androidx/viewpager/widget/PagerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		public const int PositionUnchanged = -1;
		public const int PositionNone = -2;

		// The pager showing this adapter's pages.
		internal Action PagerObserver;

		protected PagerAdapter ()
		{
		}

		protected PagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract int Count { get; }

		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);

		public virtual void StartUpdate (ViewGroup container)
		{
		}

		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) => InstantiateItem ((View) container, position);

		[Obsolete]
		public virtual Java.Lang.Object InstantiateItem (View container, int position) =>
			throw new Java.Lang.UnsupportedOperationException ("Required method instantiateItem was not overridden");

		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) => DestroyItem ((View) container, position, @object);

		[Obsolete]
		public virtual void DestroyItem (View container, int position, Java.Lang.Object @object) =>
			throw new Java.Lang.UnsupportedOperationException ("Required method destroyItem was not overridden");

		public virtual void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
		}

		public virtual void FinishUpdate (ViewGroup container)
		{
		}

		public virtual int GetItemPosition (Java.Lang.Object @object) => PositionUnchanged;

		/// <summary>
		/// Only the one pager observer is told here, while AndroidX also notifies the observers
		/// registered through registerDataSetObserver.
		/// </summary>
		public virtual void NotifyDataSetChanged () => PagerObserver?.Invoke ();
	}
}
