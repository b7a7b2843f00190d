// Stand-in for the AndroidX Fragment binding (androidx.fragment.app.FragmentManager and its BackStackEntry):
// keeps the fragments of one activity (or of one parent fragment) in the order they were added, moves each
// to its host's life-cycle state, runs transactions and keeps the back stack of those added to it. A
// transaction committed on the main thread runs at once (one committed while another runs waits for it);
// committed from another thread it runs on the main thread's loop. A fragment taken away with an exit
// animation is paused and stopped at once and keeps its view until the animation has run (not drawn here, it
// ends when the main thread's loop next runs); put back meanwhile, it goes on with that view. Entries popped
// together (by name) move their fragments once all are undone: one put back by an entry and taken away by the
// next makes no view.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
	public partial class FragmentManager : Java.Lang.Object
	{
		public const int PopBackStackInclusive = 1;

		readonly List<Fragment> added = new List<Fragment> ();
		readonly List<BackStackRecord> backStack = new List<BackStackRecord> ();
		readonly Queue<Action> pending = new Queue<Action> ();
		readonly FragmentActivity hostActivity;
		int state;
		bool executing;
		int nextIndex;
		// While entries are popped together: each fragment put back or taken away, and whether with an exit animation.
		List<(Fragment Fragment, bool Animated)> popping;

		internal FragmentManager (FragmentActivity hostActivity)
		{
			this.hostActivity = hostActivity;
		}

		internal FragmentManager (Fragment parent)
		{
			ParentFragment = parent;
			state = parent.State;
		}

		protected FragmentManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal FragmentActivity HostActivity => hostActivity ?? ParentFragment?.Activity;

		internal Fragment ParentFragment { get; }

		public bool IsDestroyed { get; private set; }

		// The fragments now added, oldest first.
		public IList<Fragment> Fragments {
			get {
				lock (added)
					return added.ToList ();
			}
		}

		public int BackStackEntryCount => backStack.Count;

		public IBackStackEntry GetBackStackEntryAt (int index) => backStack [index];

		public FragmentTransaction BeginTransaction () => new BackStackRecord (this);

		public Fragment FindFragmentByTag (string tag) =>
			tag == null ? null : Fragments.LastOrDefault (f => f.Tag == tag)
				?? backStack.SelectMany (r => r.Fragments).LastOrDefault (f => f.Tag == tag);

		public Fragment FindFragmentById (int id) => Fragments.LastOrDefault (f => f.ContainerId == id);

		public bool ExecutePendingTransactions ()
		{
			if (executing)
				return false;
			bool any = false;
			executing = true;
			try {
				while (true) {
					Action next;
					lock (pending) {
						if (pending.Count == 0)
							break;
						next = pending.Dequeue ();
					}
					next ();
					any = true;
				}
			} finally {
				executing = false;
			}
			return any;
		}

		public void PopBackStack () => Enqueue (() => PopTop ());

		public void PopBackStack (string name, int flags) => Enqueue (() => PopTo (name, flags));

		public bool PopBackStackImmediate ()
		{
			ExecutePendingTransactions ();
			return RunNow (PopTop);
		}

		public bool PopBackStackImmediate (string name, int flags)
		{
			ExecutePendingTransactions ();
			return RunNow (() => PopTo (name, flags));
		}

		// ---- transactions ----

		internal int Commit (BackStackRecord record, bool now)
		{
			if (record.AddToBackStackWanted)
				record.Index = nextIndex++;
			if (now)
				RunNow (() => { record.Run (); return true; });
			else
				Enqueue (record.Run);
			return record.AddToBackStackWanted ? record.Index : -1;
		}

		// Runs at once on the main thread (after a transaction already running), else on the main thread's loop.
		void Enqueue (Action action)
		{
			lock (pending)
				pending.Enqueue (action);
			if (DeviceHost.IsMainThread)
				ExecutePendingTransactions ();
			else
				DeviceHost.RunOnMainThread (() => ExecutePendingTransactions ());
		}

		bool RunNow (Func<bool> action)
		{
			if (executing)
				return action ();
			executing = true;
			bool result;
			try {
				result = action ();
			} finally {
				executing = false;
			}
			ExecutePendingTransactions ();
			return result;
		}

		internal void RecordOnBackStack (BackStackRecord record) => backStack.Add (record);

		bool PopTop ()
		{
			if (backStack.Count == 0)
				return false;
			var record = backStack [backStack.Count - 1];
			backStack.RemoveAt (backStack.Count - 1);
			record.Reverse ();
			return true;
		}

		// Pops the entries above the newest one named (and, with PopBackStackInclusive, it and the entries of that name
		// right below it); a null name is the top entry.
		bool PopTo (string name, int flags)
		{
			int index = backStack.Count - 1;
			if (name != null) {
				index = backStack.FindLastIndex (r => r.Name == name);
				if (index < 0)
					return false;
				if ((flags & PopBackStackInclusive) == 0)
					index++;
				while ((flags & PopBackStackInclusive) != 0 && index > 0 && backStack [index - 1].Name == name)
					index--;
			}
			if (index < 0 || index >= backStack.Count)
				return false;
			var moved = popping = new List<(Fragment, bool)> ();
			try {
				while (backStack.Count > index)
					PopTop ();
			} finally {
				popping = null;
			}
			for (int i = 0; i < moved.Count; i++) {
				var (f, animated) = moved [i];
				if (moved.FindLastIndex (m => m.Fragment == f) != i)
					continue;
				if (Fragments.Contains (f))
					MoveToState (f, state);
				else
					Leave (f, animated);
			}
			return true;
		}

		// ---- fragments in and out ----

		internal void AddFragment (Fragment fragment)
		{
			lock (added) {
				if (added.Contains (fragment))
					return;
				added.Add (fragment);
			}
			fragment.Manager = this;
			fragment.Removing = false;
			fragment.IsDetached = false;
			fragment.Exit = null;
			if (popping != null)
				popping.Add ((fragment, false));
			else
				MoveToState (fragment, state);
		}

		// A fragment kept on the back stack keeps its instance (down to Created); any other one is destroyed.
		internal void RemoveFragment (Fragment fragment, bool keep, bool animated = false)
		{
			lock (added) {
				if (!added.Remove (fragment))
					return;
			}
			fragment.Removing = !keep;
			if (popping != null)
				popping.Add ((fragment, animated));
			else
				Leave (fragment, animated);
		}

		// Takes a fragment no longer added down; with an exit animation, its view goes once the animation has run.
		void Leave (Fragment fragment, bool animated)
		{
			if (animated && fragment.View != null && fragment.State > Fragment.ViewCreated) {
				MoveToState (fragment, Fragment.ViewCreated);
				var exit = fragment.Exit = new object ();
				DeviceHost.RunOnMainThread (() => {
					if (fragment.Exit == exit)
						Leave (fragment, false);
				});
				return;
			}
			MoveToState (fragment, fragment.Removing ? Fragment.Initializing : Fragment.Created);
			if (fragment.Removing)
				fragment.Manager = null;
		}

		internal IEnumerable<Fragment> FragmentsIn (int containerId) => Fragments.Where (f => f.ContainerId == containerId);

		ViewGroup FindContainer (int containerId)
		{
			if (containerId == 0)
				return null;
			var view = ParentFragment != null ? ParentFragment.View?.FindViewById (containerId) : hostActivity?.FindViewById (containerId);
			return view as ViewGroup ?? throw new Java.Lang.IllegalArgumentException (
				"No view found for id 0x" + containerId.ToString ("x") + " (" + (DeviceHost.ResourceName (containerId) ?? "unknown") + ") for fragment");
		}

		// Moves a fragment up or down, one state at a time, to the state wanted.
		void MoveToState (Fragment f, int target)
		{
			if (f.Removing && target > f.State)
				target = f.State;
			while (f.State < target) {
				switch (f.State) {
				case Fragment.Initializing:
					f.PerformAttachAndCreate ();
					break;
				case Fragment.Created:
					f.PerformCreateView (FindContainer (f.ContainerId));
					break;
				case Fragment.ViewCreated:
					f.PerformStart ();
					break;
				case Fragment.Started:
					f.PerformResume ();
					break;
				default:
					return;
				}
			}
			while (f.State > target) {
				switch (f.State) {
				case Fragment.Resumed:
					f.PerformPause ();
					break;
				case Fragment.Started:
					f.PerformStop ();
					break;
				case Fragment.ViewCreated:
					f.PerformDestroyView ();
					break;
				case Fragment.Created:
					f.PerformDestroyAndDetach ();
					break;
				default:
					return;
				}
			}
		}

		// The host (activity or parent fragment) reached a new state: every added fragment follows.
		internal void DispatchState (int newState)
		{
			bool up = newState >= state;
			state = newState;
			if (newState == Fragment.Initializing)
				IsDestroyed = true;
			RunNow (() => {
				var fragments = up ? Fragments : Fragments.AsEnumerable ().Reverse ().ToList ();
				foreach (var f in fragments)
					MoveToState (f, newState);
				return true;
			});
		}

		[Register ("androidx/fragment/app/FragmentManager$BackStackEntry", "", "AndroidX.Fragment.App.FragmentManager/IBackStackEntryInvoker")]
		public partial interface IBackStackEntry : IJavaObject, IJavaPeerable
		{
			int Id { get; }
			string Name { get; }
		}
	}
}
