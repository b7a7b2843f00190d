// Stand-in for the Material Components binding (com.google.android.material.tabs.TabLayout): a row of tabs, each
// shown as a clickable view. Set up with a view pager (again after each page added, as MvvmCross's presenter does),
// its tabs are the pager's pages and follow its page turns; selecting a tab (a tap on its view, or Tab.Select)
// turns the pager to that page and raises TabSelected.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.ViewPager.Widget;

namespace Google.Android.Material.Tabs
{
	[Register ("com/google/android/material/tabs/TabLayout", DoNotGenerateAcw = true)]
	public class TabLayout : LinearLayout
	{
		readonly List<Tab> tabs = new List<Tab> ();
		ViewPager viewPager;
		Tab selectedTab;

		public TabLayout (Context context) : base (context) { }
		public TabLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		protected TabLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public event EventHandler<TabSelectedEventArgs> TabSelected;

		public int TabCount => tabs.Count;

		public int SelectedTabPosition => selectedTab?.Position ?? -1;

		public Tab GetTabAt (int index) => index >= 0 && index < tabs.Count ? tabs [index] : null;

		public void SetupWithViewPager (ViewPager viewPager)
		{
			if (this.viewPager != null)
				this.viewPager.PageSelected -= PagerPageSelected;
			this.viewPager = viewPager;
			if (viewPager != null)
				viewPager.PageSelected += PagerPageSelected;
			PopulateFromPager ();
		}

		void PopulateFromPager ()
		{
			tabs.Clear ();
			RemoveAllViews ();
			selectedTab = null;
			int count = viewPager?.Adapter?.Count ?? 0;
			for (int position = 0; position < count; position++) {
				var tab = new Tab (this, position);
				tabs.Add (tab);
				AddView (tab.View);
			}
			if (count > 0)
				Select (GetTabAt (Math.Min (viewPager.CurrentItem, count - 1)), false);
		}

		void PagerPageSelected (object sender, ViewPager.PageSelectedEventArgs e) => Select (GetTabAt (e.Position), false);

		void Select (Tab tab, bool turnPager)
		{
			if (tab == null || tab == selectedTab)
				return;
			if (selectedTab != null)
				selectedTab.View.Selected = false;
			selectedTab = tab;
			tab.View.Selected = true;
			if (turnPager && viewPager != null)
				viewPager.CurrentItem = tab.Position;
			TabSelected?.Invoke (this, new TabSelectedEventArgs (tab));
		}

		public partial class Tab : Java.Lang.Object
		{
			readonly TabLayout parent;

			internal Tab (TabLayout parent, int position)
			{
				this.parent = parent;
				Position = position;
				View = new TextView (parent.Context) { Clickable = true };
				View.Click += (s, e) => Select ();
			}

			public int Position { get; }

			public TextView View { get; }

			public bool IsSelected => parent.selectedTab == this;

			public void Select () => parent.Select (this, true);
		}

		public partial class TabSelectedEventArgs : EventArgs
		{
			public TabSelectedEventArgs (Tab tab)
			{
				Tab = tab;
			}

			public Tab Tab { get; }
		}
	}
}
