// Stand-in for the Android host's Mono.Android surface (android.database.DataSetObserver and DataSetObservable).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/DataSetObserver", DoNotGenerateAcw = true)]
	public abstract partial class DataSetObserver : Java.Lang.Object
	{
		protected DataSetObserver ()
		{
		}

		protected DataSetObserver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void OnChanged ()
		{
		}

		public virtual void OnInvalidated ()
		{
		}
	}

	[Register ("android/database/DataSetObservable", DoNotGenerateAcw = true)]
	public partial class DataSetObservable : Java.Lang.Object
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver> ();

		public DataSetObservable ()
		{
		}

		protected DataSetObservable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public void RegisterObserver (DataSetObserver observer)
		{
			if (observer == null)
				throw new Java.Lang.IllegalArgumentException ("The observer is null.");
			if (observers.Contains (observer))
				throw new Java.Lang.IllegalStateException ("Observer " + observer + " is already registered.");
			observers.Add (observer);
		}

		/// <summary>
		/// A null or unregistered observer is ignored in this stub, whereas Android throws
		/// IllegalArgumentException for null and IllegalStateException for an observer never
		/// registered.
		/// </summary>
		public void UnregisterObserver (DataSetObserver observer) => observers.Remove (observer);

		public void UnregisterAll () => observers.Clear ();

		public void NotifyChanged ()
		{
			for (int i = observers.Count - 1; i >= 0; i--)
				observers [i].OnChanged ();
		}

		public void NotifyInvalidated ()
		{
			for (int i = observers.Count - 1; i >= 0; i--)
				observers [i].OnInvalidated ();
		}
	}
}
