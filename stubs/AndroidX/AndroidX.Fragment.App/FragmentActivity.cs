// Stand-in for the AndroidX Fragment binding (androidx.fragment.app.FragmentActivity): an activity whose
// fragment manager follows its life cycle. Its fragments are created with the activity, get their views once
// it starts (its content view is then there), start, resume, pause and stop with it and go when it is
// destroyed. Back pops the fragment back stack first, and finishes the activity when it is empty.
using System;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
	public partial class FragmentActivity : Activity
	{
		FragmentManager fragments;

		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager (this);

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			SupportFragmentManager.DispatchState (Fragment.Created);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			SupportFragmentManager.DispatchState (Fragment.ViewCreated);
			SupportFragmentManager.DispatchState (Fragment.Started);
		}

		protected override void OnPostResume ()
		{
			base.OnPostResume ();
			SupportFragmentManager.DispatchState (Fragment.Resumed);
		}

		protected override void OnPause ()
		{
			SupportFragmentManager.DispatchState (Fragment.Started);
			base.OnPause ();
		}

		protected override void OnStop ()
		{
			SupportFragmentManager.DispatchState (Fragment.ViewCreated);
			base.OnStop ();
		}

		protected override void OnDestroy ()
		{
			SupportFragmentManager.DispatchState (Fragment.Initializing);
			base.OnDestroy ();
		}

		public override void OnBackPressed ()
		{
			if (SupportFragmentManager.PopBackStackImmediate ())
				return;
			base.OnBackPressed ();
		}
	}
}
