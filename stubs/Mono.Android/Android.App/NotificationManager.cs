// Stand-in for the Android host's Mono.Android surface (android.app.NotificationManager, NotificationChannel,
// NotificationImportance): the channels the app creates are kept, one per id.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.App
{
	public enum NotificationImportance
	{
		Unspecified = -1000,
		None = 0,
		Min = 1,
		Low = 2,
		Default = 3,
		High = 4,
		Max = 5,
	}

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed partial class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		internal NotificationChannel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Id { get; }
		public string Name { get; set; }
		public NotificationImportance Importance { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// Starts false in this stub; a new Android channel shows badges by default.
		/// </summary>
		public bool ShowBadge { get; private set; }

		public void SetShowBadge (bool showBadge) => ShowBadge = showBadge;
	}

	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public partial class NotificationManager : Java.Lang.Object
	{
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();

		internal NotificationManager ()
		{
		}

		protected NotificationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Creating a channel again with the same id keeps the one there.
		public void CreateNotificationChannel (NotificationChannel channel)
		{
			// Android instead updates the existing channel's name and description.
			lock (channels)
				if (!channels.ContainsKey (channel.Id))
					channels [channel.Id] = channel;
		}

		public NotificationChannel GetNotificationChannel (string channelId)
		{
			lock (channels)
				return channels.TryGetValue (channelId, out var c) ? c : null;
		}
	}
}
