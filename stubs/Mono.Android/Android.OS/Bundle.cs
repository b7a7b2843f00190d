// Stand-in for the Android host's Mono.Android surface (android.os.Bundle): a map of keys to values, kept.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle () { }

		public Bundle (Bundle b)
		{
			if (b != null)
				PutAll (b);
		}

		internal Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// A fresh bundle on each read, unlike Android, where Bundle.EMPTY is one shared instance.
		/// </summary>
		public static Bundle Empty => new Bundle ();

		public bool IsEmpty => values.Count == 0;

		public int Size () => values.Count;

		/// <summary>
		/// A copy of the keys, so removing from it leaves the bundle as it is, unlike Android,
		/// whose key set is a view of the bundle.
		/// </summary>
		public ICollection<string> KeySet () => new List<string> (values.Keys);

		public bool ContainsKey (string key) => key != null && values.ContainsKey (key);

		public void Remove (string key) => values.Remove (key);

		public void Clear () => values.Clear ();

		public void PutAll (Bundle bundle)
		{
			foreach (var pair in bundle.values)
				values [pair.Key] = pair.Value;
		}

		/// <summary>
		/// A null key throws here, since Dictionary rejects it, while Android's Bundle stores a
		/// value under a null key.
		/// </summary>
		internal void Put (string key, object value) => values [key] = value;

		internal object Get (string key) => key != null && values.TryGetValue (key, out var value) ? value : null;

		T GetValue<T> (string key, T defaultValue) => Get (key) is T value ? value : defaultValue;

		public void PutString (string key, string value) => Put (key, value);
		public void PutInt (string key, int value) => Put (key, value);
		public void PutLong (string key, long value) => Put (key, value);
		public void PutDouble (string key, double value) => Put (key, value);
		public void PutFloat (string key, float value) => Put (key, value);
		public void PutBoolean (string key, bool value) => Put (key, value);
		public void PutBundle (string key, Bundle value) => Put (key, value);
		public void PutParcelable (string key, IParcelable value) => Put (key, value);
		public void PutSerializable (string key, Java.IO.ISerializable value) => Put (key, value);
		public void PutStringArrayList (string key, IList<string> value) => Put (key, value);

		public string GetString (string key) => Get (key) as string;
		public string GetString (string key, string defaultValue) => Get (key) as string ?? defaultValue;
		public int GetInt (string key) => GetValue (key, 0);
		public int GetInt (string key, int defaultValue) => GetValue (key, defaultValue);
		public long GetLong (string key) => GetValue (key, 0L);
		public long GetLong (string key, long defaultValue) => GetValue (key, defaultValue);
		public double GetDouble (string key) => GetValue (key, 0d);
		public double GetDouble (string key, double defaultValue) => GetValue (key, defaultValue);
		public float GetFloat (string key) => GetValue (key, 0f);
		public bool GetBoolean (string key) => GetValue (key, false);
		public bool GetBoolean (string key, bool defaultValue) => GetValue (key, defaultValue);
		public Bundle GetBundle (string key) => Get (key) as Bundle;
		public Java.Lang.Object GetParcelable (string key) => Get (key) as Java.Lang.Object;
		public Java.IO.ISerializable GetSerializable (string key) => Get (key) as Java.IO.ISerializable;
		public IList<string> GetStringArrayList (string key) => Get (key) as IList<string>;
	}
}
