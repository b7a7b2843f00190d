// Stand-in for the Firebase Analytics binding (com.google.firebase.analytics.FirebaseAnalytics with its
// ConsentType and ConsentStatus enums): one instance per app keeps the consent it was given and the events
// logged, in order, in memory; nothing is sent anywhere.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Firebase.Analytics
{
	[Register ("com/google/firebase/analytics/FirebaseAnalytics", DoNotGenerateAcw = true)]
	public sealed partial class FirebaseAnalytics : Java.Lang.Object
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics ();

		readonly object gate = new object ();
		readonly List<KeyValuePair<string, Bundle>> events = new List<KeyValuePair<string, Bundle>> ();
		readonly Dictionary<ConsentType, ConsentStatus> consent = new Dictionary<ConsentType, ConsentStatus> ();

		FirebaseAnalytics () { }

		public static FirebaseAnalytics GetInstance (Context context)
		{
			if (context == null)
				throw new Java.Lang.NullPointerException ("context must not be null");
			return instance;
		}

		public void LogEvent (string name, Bundle @params)
		{
			lock (gate)
				events.Add (new KeyValuePair<string, Bundle> (name, @params == null ? null : new Bundle (@params)));
		}

		public void SetConsent (IDictionary<ConsentType, ConsentStatus> consentSettings)
		{
			lock (gate) {
				foreach (var setting in consentSettings)
					consent [setting.Key] = setting.Value;
			}
		}

		/// <summary>The events logged so far, oldest first: name and parameters.</summary>
		public IReadOnlyList<KeyValuePair<string, Bundle>> LoggedEvents {
			// LoggedEvents and Consent exist only in this stub; the real FirebaseAnalytics offers
			// no way to read back logged events or consent.
			get {
				lock (gate)
					return events.ToArray ();
			}
		}

		/// <summary>The consent given for a kind of storage (null: never set).</summary>
		public ConsentStatus Consent (ConsentType type)
		{
			lock (gate)
				return consent.TryGetValue (type, out var status) ? status : null;
		}

		[Register ("com/google/firebase/analytics/FirebaseAnalytics$ConsentType", DoNotGenerateAcw = true)]
		public sealed partial class ConsentType : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			ConsentType (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static ConsentType AdStorage { get; } = new ConsentType ("AD_STORAGE", 0);
			public static ConsentType AnalyticsStorage { get; } = new ConsentType ("ANALYTICS_STORAGE", 1);

			public override string Name () => name;

			public override int Ordinal () => ordinal;

			public override string ToString () => name;
		}

		[Register ("com/google/firebase/analytics/FirebaseAnalytics$ConsentStatus", DoNotGenerateAcw = true)]
		public sealed partial class ConsentStatus : Java.Lang.Enum
		{
			readonly string name;
			readonly int ordinal;

			ConsentStatus (string name, int ordinal)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				this.name = name;
				this.ordinal = ordinal;
			}

			public static ConsentStatus Granted { get; } = new ConsentStatus ("GRANTED", 0);
			public static ConsentStatus Denied { get; } = new ConsentStatus ("DENIED", 1);

			public override string Name () => name;

			public override int Ordinal () => ordinal;

			public override string ToString () => name;
		}
	}
}
