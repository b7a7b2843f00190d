// Stand-in for the Google Play services Maps binding (com.google.android.gms.maps.model.Circle and CircleOptions):
// a circle keeps its centre, radius in metres, colours, stroke width, clickability and tag; Remove takes it off
// its map's list.
using System;
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/CircleOptions", DoNotGenerateAcw = true)]
	public sealed partial class CircleOptions : Java.Lang.Object
	{
		public CircleOptions () { }

		public LatLng Center { get; private set; }

		public double Radius { get; private set; }

		/// <summary>
		/// The public CircleOptions also takes a stroke colour (black by default) and a z-index,
		/// but this stub keeps neither, so a circle made here has no stroke colour or z-index to
		/// read back.
		/// </summary>
		public int FillColor { get; private set; }

		public float StrokeWidth { get; private set; } = 10f;

		public bool IsClickable { get; private set; }

		public CircleOptions InvokeCenter (LatLng center)
		{
			Center = center;
			return this;
		}

		public CircleOptions InvokeRadius (double radius)
		{
			Radius = radius;
			return this;
		}

		public CircleOptions InvokeFillColor (int color)
		{
			FillColor = color;
			return this;
		}

		public CircleOptions InvokeStrokeWidth (float width)
		{
			StrokeWidth = width;
			return this;
		}

		public CircleOptions Clickable (bool clickable)
		{
			IsClickable = clickable;
			return this;
		}
	}

	[Register ("com/google/android/gms/maps/model/Circle", DoNotGenerateAcw = true)]
	public sealed partial class Circle : Java.Lang.Object
	{
		internal GoogleMap map;

		internal Circle (GoogleMap map, string id, CircleOptions options)
		{
			if (options.Center == null)
				throw new Java.Lang.NullPointerException ("center must not be null.");
			this.map = map;
			Id = id;
			Center = options.Center;
			Radius = options.Radius;
			FillColor = options.FillColor;
			StrokeWidth = options.StrokeWidth;
			Clickable = options.IsClickable;
		}

		public string Id { get; }

		public LatLng Center { get; set; }

		public double Radius { get; set; }

		public int FillColor { get; set; }

		public float StrokeWidth { get; set; }

		public bool Clickable { get; set; }

		public bool Visible { get; set; } = true;

		public Java.Lang.Object Tag { get; set; }

		/// <summary>False once the circle is taken off its map.</summary>
		public bool IsOnMap => map != null;

		public void Remove ()
		{
			map?.RemoveShape (this);
			map = null;
		}
	}
}
