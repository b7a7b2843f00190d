// Stand-in for the Google Play services Tasks binding (com.google.android.gms.tasks.Task, TaskCompletionSource
// and the listener interfaces): a task ends once, with a result or an exception, set through its completion
// source; listeners hear of the end on the main thread's loop, at once when it has already ended.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;

namespace Android.Gms.Tasks
{
	[Register ("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
	public abstract partial class Task : Java.Lang.Object
	{
		readonly object gate = new object ();
		readonly List<Action> pending = new List<Action> ();
		bool complete;
		Java.Lang.Object result;
		Java.Lang.Exception exception;

		protected Task () { }

		protected Task (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual bool IsComplete {
			get {
				lock (gate)
					return complete;
			}
		}

		/// <summary>
		/// No task here is ever cancelled, so success means only that it completed without an
		/// exception, whereas the Play services task also requires that it was not cancelled.
		/// </summary>
		public virtual bool IsSuccessful {
			get {
				lock (gate)
					return complete && exception == null;
			}
		}

		public virtual Java.Lang.Exception Exception {
			get {
				lock (gate)
					return exception;
			}
		}

		public virtual Java.Lang.Object Result {
			get {
				lock (gate) {
					if (!complete)
						throw new Java.Lang.IllegalStateException ("Task is not yet complete");
					if (exception != null)
						throw new RuntimeExecutionException (exception);
					return result;
				}
			}
		}

		public virtual Task AddOnCompleteListener (IOnCompleteListener listener)
		{
			WhenComplete (() => listener.OnComplete (this));
			return this;
		}

		public virtual Task AddOnSuccessListener (IOnSuccessListener listener)
		{
			WhenComplete (() => {
				if (IsSuccessful)
					listener.OnSuccess (result);
			});
			return this;
		}

		public virtual Task AddOnFailureListener (IOnFailureListener listener)
		{
			WhenComplete (() => {
				if (exception != null)
					listener.OnFailure (exception);
			});
			return this;
		}

		void WhenComplete (Action action)
		{
			lock (gate) {
				if (!complete) {
					pending.Add (action);
					return;
				}
			}
			DeviceHost.RunOnMainThread (action);
		}

		internal bool TryComplete (Java.Lang.Object result, Java.Lang.Exception exception)
		{
			Action [] toRun;
			lock (gate) {
				if (complete)
					return false;
				complete = true;
				this.result = result;
				this.exception = exception;
				toRun = pending.ToArray ();
				pending.Clear ();
			}
			foreach (var action in toRun)
				DeviceHost.RunOnMainThread (action);
			return true;
		}
	}

	// The task a completion source hands out.
	sealed partial class SourcedTask : Task
	{
	}

	[Register ("com/google/android/gms/tasks/TaskCompletionSource", DoNotGenerateAcw = true)]
	public partial class TaskCompletionSource : Java.Lang.Object
	{
		readonly SourcedTask task = new SourcedTask ();

		public TaskCompletionSource () { }

		public virtual Task Task => task;

		public virtual void SetResult (Java.Lang.Object result)
		{
			if (!task.TryComplete (result, null))
				throw new Java.Lang.IllegalStateException ("Task is already complete");
		}

		public virtual void SetException (Java.Lang.Exception e)
		{
			if (!task.TryComplete (null, e ?? throw new Java.Lang.NullPointerException ("Exception must not be null")))
				throw new Java.Lang.IllegalStateException ("Task is already complete");
		}
	}

	[Register ("com/google/android/gms/tasks/RuntimeExecutionException", DoNotGenerateAcw = true)]
	public partial class RuntimeExecutionException : Java.Lang.RuntimeException
	{
		public RuntimeExecutionException (Java.Lang.Throwable cause) : base (cause) { }
	}

	[Register ("com/google/android/gms/tasks/OnCompleteListener", "", "Android.Gms.Tasks.IOnCompleteListenerInvoker")]
	public partial interface IOnCompleteListener : IJavaObject, Java.Interop.IJavaPeerable
	{
		void OnComplete (Task task);
	}

	[Register ("com/google/android/gms/tasks/OnSuccessListener", "", "Android.Gms.Tasks.IOnSuccessListenerInvoker")]
	public partial interface IOnSuccessListener : IJavaObject, Java.Interop.IJavaPeerable
	{
		void OnSuccess (Java.Lang.Object result);
	}

	[Register ("com/google/android/gms/tasks/OnFailureListener", "", "Android.Gms.Tasks.IOnFailureListenerInvoker")]
	public partial interface IOnFailureListener : IJavaObject, Java.Interop.IJavaPeerable
	{
		void OnFailure (Java.Lang.Exception e);
	}
}
