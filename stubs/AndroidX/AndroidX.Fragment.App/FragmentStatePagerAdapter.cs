// Stand-in for the AndroidX Fragment binding (androidx.fragment.app.FragmentStatePagerAdapter): pager pages that
// are fragments. A page the pager makes is the fragment GetItem gives, added to the fragment manager into the
// pager (which needs an id); a page the pager drops is removed; each update's steps are committed at its end.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager.Widget;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentStatePagerAdapter", DoNotGenerateAcw = true)]
	public abstract partial class FragmentStatePagerAdapter : PagerAdapter
	{
		public const int BehaviorSetUserVisibleHint = 0;
		public const int BehaviorResumeOnlyCurrentFragment = 1;

		readonly FragmentManager fragmentManager;
		readonly Dictionary<int, Fragment> fragments = new Dictionary<int, Fragment> ();
		FragmentTransaction transaction;

		protected FragmentStatePagerAdapter (FragmentManager fm) : this (fm, BehaviorSetUserVisibleHint) { }

		protected FragmentStatePagerAdapter (FragmentManager fm, int behavior)
		{
			fragmentManager = fm;
		}

		protected FragmentStatePagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract Fragment GetItem (int position);

		// The page the pager shows now.
		public Fragment PrimaryItem { get; private set; }

		public override void StartUpdate (ViewGroup container)
		{
			if (container.Id == View.NoId)
				throw new Java.Lang.IllegalStateException ("ViewPager with adapter " + this + " requires a view id");
		}

		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			if (fragments.TryGetValue (position, out var existing))
				return existing;
			var fragment = GetItem (position);
			fragments [position] = fragment;
			(transaction ??= fragmentManager.BeginTransaction ()).Add (container.Id, fragment);
			return fragment;
		}

		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			var fragment = (Fragment) @object;
			foreach (var key in fragments.Where (p => p.Value == fragment).Select (p => p.Key).ToList ())
				fragments.Remove (key);
			(transaction ??= fragmentManager.BeginTransaction ()).Remove (fragment);
			if (PrimaryItem == fragment)
				PrimaryItem = null;
		}

		public override void SetPrimaryItem (ViewGroup container, int position, Java.Lang.Object @object) => PrimaryItem = @object as Fragment;

		public override void FinishUpdate (ViewGroup container)
		{
			var pending = transaction;
			transaction = null;
			pending?.CommitNowAllowingStateLoss ();
		}

		public override bool IsViewFromObject (View view, Java.Lang.Object @object) => (@object as Fragment)?.View == view;

		// The pages kept follow the positions GetItemPosition now gives them (those gone are dropped by the pager).
		public override void NotifyDataSetChanged ()
		{
			var moved = new Dictionary<int, Fragment> ();
			foreach (var pair in fragments) {
				int position = GetItemPosition (pair.Value);
				if (position == PositionUnchanged)
					moved [pair.Key] = pair.Value;
				else if (position >= 0)
					moved [position] = pair.Value;
			}
			fragments.Clear ();
			foreach (var pair in moved)
				fragments [pair.Key] = pair.Value;
			base.NotifyDataSetChanged ();
		}
	}
}
