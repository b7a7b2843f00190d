// Stand-in for the AndroidX Fragment binding (androidx.fragment.app.Fragment). A fragment lives in the
// FragmentManager of its activity (or of its parent fragment), which moves it through its life cycle with the
// activity: attach and create, then (once the activity has started) its view is made by OnCreateView and put
// into the container view named by the transaction, then start and resume; and back down when it is removed.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
	public partial class Fragment : Java.Lang.Object
	{
		// The life-cycle states a fragment goes through, in order.
		internal const int Initializing = 0;
		internal const int Created = 1;
		internal const int ViewCreated = 2;
		internal const int Started = 3;
		internal const int Resumed = 4;

		FragmentManager childFragmentManager;

		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal int State { get; set; }

		// The manager the fragment is in (set when a transaction adds it).
		internal FragmentManager Manager { get; set; }

		internal int ContainerId { get; set; }

		internal bool Removing { get; set; }

		// The exit animation the fragment's view waits for, while it runs (FragmentManager).
		internal object Exit { get; set; }

		// ---- what the fragment knows of its place ----

		public FragmentActivity Activity => Manager?.HostActivity;

		public Context Context => Activity;

		public Context RequireContext () => Context ?? throw new Java.Lang.IllegalStateException ("Fragment " + this + " not attached to a context.");

		public FragmentActivity RequireActivity () => Activity ?? throw new Java.Lang.IllegalStateException ("Fragment " + this + " not attached to an activity.");

		public View View { get; private set; }

		public View RequireView () => View ?? throw new Java.Lang.IllegalStateException ("Fragment " + this + " did not return a View from onCreateView() or this was called before onCreateView().");

		public Bundle Arguments { get; set; }

		public Bundle RequireArguments () => Arguments ?? throw new Java.Lang.IllegalStateException ("Fragment " + this + " does not have any arguments.");

		public string Tag { get; internal set; }

		public int Id => ContainerId;

		public Fragment ParentFragment => Manager?.ParentFragment;

		public FragmentManager ParentFragmentManager => Manager ?? throw new Java.Lang.IllegalStateException ("Fragment " + this + " not associated with a fragment manager.");

		public FragmentManager FragmentManager => Manager;

		public FragmentManager ChildFragmentManager => childFragmentManager ??= new FragmentManager (this);

		public bool IsAdded => Manager != null && !Removing;

		public bool IsRemoving => Removing;

		public bool IsDetached { get; internal set; }

		public bool IsHidden { get; internal set; }

		public bool IsResumed => State >= Resumed;

		public bool IsVisible => IsAdded && !IsHidden && View != null && View.IsAttachedToWindow && View.Visibility == ViewStates.Visible;

		public bool RetainInstance { get; set; }

		public Resources Resources => RequireContext ().Resources;

		public LayoutInflater LayoutInflater => Activity?.LayoutInflater;

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);

		public void StartActivity (Intent intent) => RequireActivity ().StartActivity (intent);

		/// <summary>
		/// The call goes straight to the activity, so the result is not routed back to this
		/// fragment's OnActivityResult, unlike AndroidX, which delivers it to the fragment.
		/// </summary>
		public void StartActivityForResult (Intent intent, int requestCode) => RequireActivity ().StartActivityForResult (intent, requestCode);

		/// <summary>
		/// Empty here; in AndroidX this records that the fragment has an options menu and asks the
		/// host to rebuild that menu.
		/// </summary>
		public virtual void SetHasOptionsMenu (bool hasMenu)
		{
		}

		// ---- life cycle: overridden by the app, called by the fragment manager ----

		public virtual void OnAttach (Context context)
		{
		}

		public virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

		public virtual void OnViewCreated (View view, Bundle savedInstanceState)
		{
		}

		public virtual void OnActivityCreated (Bundle savedInstanceState)
		{
		}

		public virtual void OnViewStateRestored (Bundle savedInstanceState)
		{
		}

		public virtual void OnStart ()
		{
		}

		public virtual void OnResume ()
		{
		}

		public virtual void OnPause ()
		{
		}

		public virtual void OnStop ()
		{
		}

		public virtual void OnDestroyView ()
		{
		}

		public virtual void OnDestroy ()
		{
		}

		public virtual void OnDetach ()
		{
		}

		public virtual void OnSaveInstanceState (Bundle outState)
		{
		}

		public virtual void OnHiddenChanged (bool hidden)
		{
		}

		public virtual void OnActivityResult (int requestCode, int resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Permission [] grantResults)
		{
		}

		// ---- moving through the life cycle (FragmentManager) ----

		internal void PerformAttachAndCreate ()
		{
			OnAttach (Context);
			// The saved state passed here and to the view callbacks is always null, so a fragment
			// is never restored from saved state, unlike AndroidX, which passes the saved bundle
			// after recreation.
			OnCreate (null);
			State = Created;
		}

		internal void PerformCreateView (ViewGroup container)
		{
			var view = OnCreateView (LayoutInflater, container, null);
			View = view;
			State = ViewCreated;
			if (view == null)
				return;
			if (IsHidden)
				view.Visibility = ViewStates.Gone;
			if (container != null) {
				if (view.Parent is ViewGroup old)
					old.RemoveView (view);
				container.AddView (view);
			}
			OnViewCreated (view, null);
			OnActivityCreated (null);
			OnViewStateRestored (null);
			childFragmentManager?.DispatchState (ViewCreated);
		}

		internal void PerformStart ()
		{
			OnStart ();
			State = Started;
			childFragmentManager?.DispatchState (Started);
		}

		internal void PerformResume ()
		{
			OnResume ();
			State = Resumed;
			childFragmentManager?.DispatchState (Resumed);
		}

		internal void PerformPause ()
		{
			childFragmentManager?.DispatchState (Started);
			OnPause ();
			State = Started;
		}

		internal void PerformStop ()
		{
			childFragmentManager?.DispatchState (ViewCreated);
			OnStop ();
			State = ViewCreated;
		}

		internal void PerformDestroyView ()
		{
			childFragmentManager?.DispatchState (Created);
			OnDestroyView ();
			var view = View;
			if (view?.Parent is ViewGroup container)
				container.RemoveView (view);
			View = null;
			State = Created;
		}

		internal void PerformDestroyAndDetach ()
		{
			childFragmentManager?.DispatchState (Initializing);
			OnDestroy ();
			OnDetach ();
			State = Initializing;
		}

		internal void SetHidden (bool hidden)
		{
			if (IsHidden == hidden)
				return;
			IsHidden = hidden;
			if (View != null)
				View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
			OnHiddenChanged (hidden);
		}

		public override string ToString () => GetType ().Name + "{" + (Tag ?? "") + "}";
	}
}
