// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.Marker and MarkerOptions):
// a marker keeps its position, icon, anchor, texts, visibility, z-index and tag; Remove takes it off its map's
// list, where the device can read the markers shown.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/MarkerOptions", DoNotGenerateAcw = true)]
	public sealed partial class MarkerOptions : Java.Lang.Object
	{
		/// <summary>
		/// The public MarkerOptions also sets z-index, alpha, rotation, flatness and dragging, but
		/// this stub has none of these, so every marker starts at z-index 0 and only the Marker's
		/// ZIndex property can change it.
		/// </summary>
		public MarkerOptions () { }

		public LatLng Position { get; private set; }

		public string Title { get; private set; }

		public string Snippet { get; private set; }

		public BitmapDescriptor Icon { get; private set; }

		public float AnchorU { get; private set; } = 0.5f;

		public float AnchorV { get; private set; } = 1f;

		public MarkerOptions SetPosition (LatLng latlng)
		{
			Position = latlng ?? throw new Java.Lang.IllegalArgumentException ("latlng cannot be null - a position is required.");
			return this;
		}

		public MarkerOptions SetTitle (string title)
		{
			Title = title;
			return this;
		}

		public MarkerOptions SetSnippet (string snippet)
		{
			Snippet = snippet;
			return this;
		}

		public MarkerOptions SetIcon (BitmapDescriptor iconDescriptor)
		{
			Icon = iconDescriptor;
			return this;
		}

		public MarkerOptions Anchor (float u, float v)
		{
			AnchorU = u;
			AnchorV = v;
			return this;
		}
	}

	[Register ("com/google/android/gms/maps/model/Marker", DoNotGenerateAcw = true)]
	public sealed partial class Marker : Java.Lang.Object
	{
		internal GoogleMap map;

		internal Marker (GoogleMap map, string id, MarkerOptions options)
		{
			if (options.Position == null)
				throw new Java.Lang.IllegalArgumentException ("Position must be specified for a marker.");
			this.map = map;
			Id = id;
			Position = options.Position;
			Title = options.Title;
			Snippet = options.Snippet;
			Icon = options.Icon;
			AnchorU = options.AnchorU;
			AnchorV = options.AnchorV;
		}

		public string Id { get; }

		LatLng position;

		public LatLng Position {
			get => position;
			set => position = value ?? throw new Java.Lang.NullPointerException ("latlng cannot be null - a position is required.");
		}

		public string Title { get; set; }

		public string Snippet { get; set; }

		public bool Visible { get; set; } = true;

		public float ZIndex { get; set; }

		public Java.Lang.Object Tag { get; set; }

		/// <summary>The marker's image (null: the default pin).</summary>
		public BitmapDescriptor Icon { get; private set; }

		public float AnchorU { get; private set; }

		public float AnchorV { get; private set; }

		/// <summary>False once the marker is taken off its map.</summary>
		public bool IsOnMap => map != null;

		public bool IsInfoWindowShown => map != null && ReferenceEquals (map.InfoWindowMarker, this);

		public void SetIcon (BitmapDescriptor iconDescriptor) => Icon = iconDescriptor;

		public void SetAnchor (float anchorU, float anchorV)
		{
			AnchorU = anchorU;
			AnchorV = anchorV;
		}

		public void ShowInfoWindow () => map?.ShowInfoWindow (this);

		public void HideInfoWindow ()
		{
			if (IsInfoWindowShown)
				map.ShowInfoWindow (null);
		}

		public void Remove ()
		{
			map?.RemoveShape (this);
			map = null;
		}
	}
}
