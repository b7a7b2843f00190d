// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.Polyline, PolylineOptions
// and the stroke pattern items PatternItem, Dash, Gap): a line keeps its points, colour, width, pattern,
// visibility and tag; Remove takes it off its map's list.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/PolylineOptions", DoNotGenerateAcw = true)]
	public sealed partial class PolylineOptions : Java.Lang.Object
	{
		readonly List<LatLng> points = new List<LatLng> ();

		public PolylineOptions () { }

		public IList<LatLng> Points => points;

		public int Color { get; private set; } = unchecked ((int) 0xff000000);

		public float Width { get; private set; } = 10f;

		public IList<PatternItem> Pattern { get; private set; }

		public PolylineOptions Add (LatLng point)
		{
			points.Add (point);
			return this;
		}

		public PolylineOptions InvokeColor (int color)
		{
			Color = color;
			return this;
		}

		public PolylineOptions InvokeWidth (float width)
		{
			Width = width;
			return this;
		}

		public PolylineOptions InvokePattern (IList<PatternItem> pattern)
		{
			Pattern = pattern?.ToList ();
			return this;
		}
	}

	[Register ("com/google/android/gms/maps/model/Polyline", DoNotGenerateAcw = true)]
	public sealed partial class Polyline : Java.Lang.Object
	{
		internal GoogleMap map;

		internal Polyline (GoogleMap map, string id, PolylineOptions options)
		{
			this.map = map;
			Id = id;
			Points = new List<LatLng> (options.Points);
			Color = options.Color;
			Width = options.Width;
			Pattern = options.Pattern;
		}

		public string Id { get; }

		/// <summary>
		/// The public Polyline copies the list when points are set and hands out a copy when they
		/// are read, but here the getter returns the live list and the setter keeps the caller's
		/// list, so later edits to either one change this line.
		/// </summary>
		public IList<LatLng> Points { get; set; }

		public int Color { get; set; }

		public float Width { get; set; }

		public IList<PatternItem> Pattern { get; set; }

		public bool Visible { get; set; } = true;

		public Java.Lang.Object Tag { get; set; }

		/// <summary>False once the line is taken off its map.</summary>
		public bool IsOnMap => map != null;

		public void Remove ()
		{
			map?.RemoveShape (this);
			map = null;
		}
	}

	[Register ("com/google/android/gms/maps/model/PatternItem", DoNotGenerateAcw = true)]
	public partial class PatternItem : Java.Lang.Object
	{
		internal PatternItem (int type, float? length)
		{
			Type = type;
			Length = length;
		}

		/// <summary>0: dash, 1: dot, 2: gap.</summary>
		internal int Type { get; }

		internal float? Length { get; }

		public override string ToString () => $"[PatternItem: type={Type} length={Length}]";
	}

	[Register ("com/google/android/gms/maps/model/Dash", DoNotGenerateAcw = true)]
	public sealed partial class Dash : PatternItem
	{
		/// <summary>
		/// The public library also has a Dot item (type 1), but this stub has only Dash and Gap.
		/// </summary>
		public Dash (float length) : base (0, Math.Max (length, 0f)) { }
	}

	[Register ("com/google/android/gms/maps/model/Gap", DoNotGenerateAcw = true)]
	public sealed partial class Gap : PatternItem
	{
		public Gap (float length) : base (2, Math.Max (length, 0f)) { }
	}
}
