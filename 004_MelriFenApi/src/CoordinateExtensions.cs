/*
 * Treats a coordinate of exactly zero as empty; any other value, NaN included, counts as set.
 */
namespace MelriFen.Api
{
    public static class CoordinateExtensions
    {
        public static bool CoordinateIsNotEmpty(this double latOrLong)
        {
            if (latOrLong == 0)
            {
                return false;
            }            
            return true;
        }        
    }
}
