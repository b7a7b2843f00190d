/*
 * Converts between pixels, dp and sp using the given context's display metrics, or those of the
 * current MAUI activity when the context is null. A missing Resources or DisplayMetrics gives a
 * factor of 1, and each result is truncated toward zero.
 */
using Android.Content;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Android.Utils;

public static class DensityHelper
{
    private static Context? GetContext(Context? context)
    {
        // If both this and CurrentActivity are null, the callers' member access throws.
        return context == null ? Platform.CurrentActivity : context;
    }

    public static int PxToDp(int px, Context? context)
    {
        var density = GetContext(context)!.Resources?.DisplayMetrics?.Density ?? 1f;
        // With Density 2.75, 100 px gives 36.36, which truncates to 36.
        return (int)(px / density);
    }

    public static int DpToPx(float dp, Context? context)
    {
        var density = GetContext(context)!.Resources?.DisplayMetrics?.Density ?? 1f;
        return (int)(dp * density);
    }

    public static int PxToSp(int px, Context? context)
    {
        var density = GetContext(context)!.Resources?.DisplayMetrics?.ScaledDensity ?? 1f;
        return (int)(px / density);
    }

    public static int SpToPx(float sp, Context? context)
    {
        var density = GetContext(context)!.Resources?.DisplayMetrics?.ScaledDensity ?? 1f;
        return (int)(sp * density);
    }

    public static int DpToSp(float dp, Context? context)
    {
        // Truncation happens twice. With density 2.75 and scaled density 3.3, 10 dp becomes 27 px
        // and then 8 sp.
        return PxToSp(DpToPx(dp, context), context);
    }

    public static int SpToDp(float sp, Context? context)
    {
        return PxToDp(SpToPx(sp, context), context);
    }
}
