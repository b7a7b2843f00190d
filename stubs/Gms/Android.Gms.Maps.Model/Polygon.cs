// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.Polygon and
// PolygonOptions): a polygon keeps its points, colours, stroke width, visibility and tag; Remove takes it off
// its map's list.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/PolygonOptions", DoNotGenerateAcw = true)]
	public sealed partial class PolygonOptions : Java.Lang.Object
	{
		readonly List<LatLng> points = new List<LatLng> ();

		public PolygonOptions () { }

		public IList<LatLng> Points => points;

		public int FillColor { get; private set; }

		public int StrokeColor { get; private set; } = unchecked ((int) 0xff000000);

		public float StrokeWidth { get; private set; } = 10f;

		public PolygonOptions Add (LatLng point)
		{
			points.Add (point);
			return this;
		}

		public PolygonOptions InvokeFillColor (int color)
		{
			FillColor = color;
			return this;
		}

		public PolygonOptions InvokeStrokeColor (int color)
		{
			StrokeColor = color;
			return this;
		}

		public PolygonOptions InvokeStrokeWidth (float width)
		{
			StrokeWidth = width;
			return this;
		}
	}

	[Register ("com/google/android/gms/maps/model/Polygon", DoNotGenerateAcw = true)]
	public sealed partial class Polygon : Java.Lang.Object
	{
		internal GoogleMap map;

		internal Polygon (GoogleMap map, string id, PolygonOptions options)
		{
			this.map = map;
			Id = id;
			Points = new List<LatLng> (options.Points);
			FillColor = options.FillColor;
			StrokeColor = options.StrokeColor;
			StrokeWidth = options.StrokeWidth;
		}

		public string Id { get; }

		/// <summary>
		/// The public Polygon copies the list when points are set and hands out a copy when they
		/// are read, but here the getter returns the live list and the setter keeps the caller's
		/// list, so later edits to either one change this polygon.
		/// </summary>
		public IList<LatLng> Points { get; set; }

		public int FillColor { get; set; }

		public int StrokeColor { get; set; }

		public float StrokeWidth { get; set; }

		public bool Visible { get; set; } = true;

		public Java.Lang.Object Tag { get; set; }

		/// <summary>False once the polygon is taken off its map.</summary>
		public bool IsOnMap => map != null;

		public void Remove ()
		{
			map?.RemoveShape (this);
			map = null;
		}
	}
}
