// Stand-in for the AndroidX Fragment binding (androidx.fragment.app.FragmentTransaction): a list of steps (add,
// replace, remove, hide, show, detach, attach) run in order on commit; one added to the back stack is undone
// step by step, last first, when the back stack is popped. Animations and transitions are kept, not played; a
// fragment taken away with an exit animation (the pop exit one when popped) keeps its view while it runs
// (FragmentManager).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentTransaction", DoNotGenerateAcw = true)]
	public abstract partial class FragmentTransaction : Java.Lang.Object
	{
		protected FragmentTransaction () { }
		protected FragmentTransaction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract FragmentTransaction Add (int containerViewId, Fragment fragment);
		public abstract FragmentTransaction Add (int containerViewId, Fragment fragment, string tag);
		public abstract FragmentTransaction Add (Fragment fragment, string tag);
		public abstract FragmentTransaction Replace (int containerViewId, Fragment fragment);
		public abstract FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag);
		public abstract FragmentTransaction Remove (Fragment fragment);
		public abstract FragmentTransaction Hide (Fragment fragment);
		public abstract FragmentTransaction Show (Fragment fragment);
		public abstract FragmentTransaction Detach (Fragment fragment);
		public abstract FragmentTransaction Attach (Fragment fragment);
		public abstract FragmentTransaction AddToBackStack (string name);
		public abstract FragmentTransaction SetCustomAnimations (int enter, int exit);
		public abstract FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit);
		public abstract FragmentTransaction SetTransition (int transit);
		public abstract FragmentTransaction SetReorderingAllowed (bool reorderingAllowed);
		public abstract int Commit ();
		public abstract int CommitAllowingStateLoss ();
		public abstract void CommitNow ();
		public abstract void CommitNowAllowingStateLoss ();
	}

	sealed class BackStackRecord : FragmentTransaction, FragmentManager.IBackStackEntry
	{
		enum Command { Add, Replace, Remove, Hide, Show, Detach, Attach }

		sealed class Op
		{
			public Command Command;
			public Fragment Fragment;
			public int ContainerId;
			public string Tag;
			public List<Fragment> Replaced;
		}

		readonly FragmentManager manager;
		readonly List<Op> ops = new List<Op> ();
		bool committed;

		public BackStackRecord (FragmentManager manager)
		{
			this.manager = manager;
		}

		public bool AddToBackStackWanted { get; private set; }

		public string Name { get; private set; }

		public int Index { get; set; } = -1;

		public int Id => Index;

		public int EnterAnimation { get; private set; }
		public int ExitAnimation { get; private set; }
		public int PopEnterAnimation { get; private set; }
		public int PopExitAnimation { get; private set; }

		public IEnumerable<Fragment> Fragments => ops.Select (o => o.Fragment).Concat (ops.Where (o => o.Replaced != null).SelectMany (o => o.Replaced));

		FragmentTransaction AddOp (Command command, Fragment fragment, int containerId = 0, string tag = null)
		{
			if (fragment == null)
				throw new Java.Lang.IllegalArgumentException ("Cannot " + command + " a null fragment");
			ops.Add (new Op { Command = command, Fragment = fragment, ContainerId = containerId, Tag = tag });
			return this;
		}

		public override FragmentTransaction Add (int containerViewId, Fragment fragment) => AddOp (Command.Add, fragment, containerViewId);
		public override FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) => AddOp (Command.Add, fragment, containerViewId, tag);
		public override FragmentTransaction Add (Fragment fragment, string tag) => AddOp (Command.Add, fragment, 0, tag);
		public override FragmentTransaction Replace (int containerViewId, Fragment fragment) => AddOp (Command.Replace, fragment, containerViewId);
		public override FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) => AddOp (Command.Replace, fragment, containerViewId, tag);
		public override FragmentTransaction Remove (Fragment fragment) => AddOp (Command.Remove, fragment);
		public override FragmentTransaction Hide (Fragment fragment) => AddOp (Command.Hide, fragment);
		public override FragmentTransaction Show (Fragment fragment) => AddOp (Command.Show, fragment);
		public override FragmentTransaction Detach (Fragment fragment) => AddOp (Command.Detach, fragment);
		public override FragmentTransaction Attach (Fragment fragment) => AddOp (Command.Attach, fragment);

		public override FragmentTransaction AddToBackStack (string name)
		{
			AddToBackStackWanted = true;
			Name = name;
			return this;
		}

		public override FragmentTransaction SetCustomAnimations (int enter, int exit) => SetCustomAnimations (enter, exit, 0, 0);

		public override FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit)
		{
			EnterAnimation = enter;
			ExitAnimation = exit;
			PopEnterAnimation = popEnter;
			PopExitAnimation = popExit;
			return this;
		}

		/// <summary>
		/// The transit is ignored here; AndroidX keeps it and plays the matching standard fragment
		/// animation.
		/// </summary>
		public override FragmentTransaction SetTransition (int transit) => this;

		/// <summary>
		/// Ignored here; in AndroidX this lets the manager reorder and merge the steps of
		/// transactions run together.
		/// </summary>
		public override FragmentTransaction SetReorderingAllowed (bool reorderingAllowed) => this;

		int CommitInternal (bool now)
		{
			if (committed)
				throw new Java.Lang.IllegalStateException ("commit already called");
			committed = true;
			return manager.Commit (this, now);
		}

		public override int Commit () => CommitInternal (false);
		/// <summary>
		/// This takes the same path as Commit, so any state check that Commit meets applies here
		/// too, unlike AndroidX, where this variant skips the saved-state check.
		/// </summary>
		public override int CommitAllowingStateLoss () => CommitInternal (false);

		public override void CommitNow ()
		{
			if (AddToBackStackWanted)
				throw new Java.Lang.IllegalStateException ("This transaction is already being added to the back stack");
			CommitInternal (true);
		}

		/// <summary>
		/// This is the same as CommitNow, so it gets the same state handling, unlike AndroidX,
		/// where this variant skips the saved-state check.
		/// </summary>
		public override void CommitNowAllowingStateLoss () => CommitNow ();

		// ---- running (FragmentManager) ----

		public void Run ()
		{
			bool keep = AddToBackStackWanted;
			foreach (var op in ops) {
				var f = op.Fragment;
				switch (op.Command) {
				case Command.Add:
					Place (f, op);
					manager.AddFragment (f);
					break;
				case Command.Replace:
					op.Replaced = manager.FragmentsIn (op.ContainerId).Where (old => old != f).ToList ();
					foreach (var old in op.Replaced)
						manager.RemoveFragment (old, keep, ExitAnimation != 0);
					Place (f, op);
					manager.AddFragment (f);
					break;
				case Command.Remove:
					manager.RemoveFragment (f, keep, ExitAnimation != 0);
					break;
				case Command.Hide:
					f.SetHidden (true);
					break;
				case Command.Show:
					f.SetHidden (false);
					break;
				case Command.Detach:
					f.IsDetached = true;
					manager.RemoveFragment (f, true);
					break;
				case Command.Attach:
					manager.AddFragment (f);
					break;
				}
			}
			if (AddToBackStackWanted)
				manager.RecordOnBackStack (this);
		}

		static void Place (Fragment f, Op op)
		{
			if (op.ContainerId != 0)
				f.ContainerId = op.ContainerId;
			if (op.Tag != null)
				f.Tag = op.Tag;
		}

		// Undoes the steps, last first (the back stack is popped).
		public void Reverse ()
		{
			for (int i = ops.Count - 1; i >= 0; i--) {
				var op = ops [i];
				var f = op.Fragment;
				switch (op.Command) {
				case Command.Add:
					manager.RemoveFragment (f, false, PopExitAnimation != 0);
					break;
				case Command.Replace:
					manager.RemoveFragment (f, false, PopExitAnimation != 0);
					foreach (var old in op.Replaced ?? new List<Fragment> ())
						manager.AddFragment (old);
					break;
				case Command.Remove:
				case Command.Detach:
					manager.AddFragment (f);
					break;
				case Command.Hide:
					f.SetHidden (false);
					break;
				case Command.Show:
					f.SetHidden (true);
					break;
				case Command.Attach:
					f.IsDetached = true;
					manager.RemoveFragment (f, true);
					break;
				}
			}
		}
	}
}
