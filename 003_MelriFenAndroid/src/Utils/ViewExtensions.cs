/*
 * View helpers that render a view to a bitmap at its natural size and set visibility only when it
 * differs.
 */
using Android.Graphics;
using Android.Views;

namespace MelriFen.Android.Utils;

public static class ViewExtensions
{
    public static Bitmap GetBitmap(this View view)
    {
        // Unspecified specs let the view choose its own size; a measured width or height of zero
        // makes CreateBitmap throw.
        view.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified),
            View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));

        var bitmap = Bitmap.CreateBitmap(view.MeasuredWidth, view.MeasuredHeight, Bitmap.Config.Argb8888);

        var canvas = new Canvas(bitmap);
        view.Layout(0, 0, view.MeasuredWidth, view.MeasuredHeight);
        view.Draw(canvas);

        return bitmap;
    }

    public static void SetVisibility(this View view, ViewStates viewState)
    {
        if (view.Visibility == viewState)
        {
            return;
        }

        view.Visibility = viewState;
    }
}
