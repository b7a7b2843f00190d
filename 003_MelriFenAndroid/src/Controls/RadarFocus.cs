/*
 * Draws a dimming overlay with a round clear hole of 125 dp radius. The hole is centred
 * horizontally, and vertically at half of the height left after subtracting 270 dp from the canvas
 * height.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using MelriFen.Android.Utils;

namespace MelriFen.Android.Controls
{
	public class RadarFocus : View
	{
		private global::Android.Graphics.Path _path;
		private int _radius;
		private Paint _transparentPaint;
		private Paint _semiBlackPaint;

		public RadarFocus(Context context) : base(context)
		{
			Initialization();
		}

		public RadarFocus(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialization();
		}

		public RadarFocus(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Initialization();
		}

		private void Initialization()
		{
			_path = new global::Android.Graphics.Path();

			_transparentPaint = new Paint
			{
				Color = Color.Transparent,
				StrokeWidth = 10
			};

			_semiBlackPaint = new Paint
			{
				Color = Color.Transparent,
				StrokeWidth = 10
			};

			_radius = DensityHelper.DpToPx(125, Context);
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);

			// For a 2000 px canvas where DpToPx(270) gives 810 px, height is 1190 and the hole's
			// centre sits at y 595.
			var height = canvas.Height - DensityHelper.DpToPx(270, Context);

			_path.Reset();
			_path.AddCircle(canvas.Width / 2f, height / 2f, _radius, global::Android.Graphics.Path.Direction.Cw);
			// The inverse even-odd fill makes the path cover everything outside the circle, so the
			// clip and DrawColor tint the surroundings and leave the hole untouched.
			_path.SetFillType(global::Android.Graphics.Path.FillType.InverseEvenOdd);
			canvas.DrawCircle(canvas.Width / 2f, height / 2f, _radius, _transparentPaint);
			canvas.DrawPath(_path, _semiBlackPaint);
			canvas.ClipPath(_path);
			canvas.DrawColor(Color.ParseColor("#1A000000"));
		}
	}
}
