/*
 * Wraps any managed value in a Java object so that Java-typed slots can carry it.
 */
using Java.Lang;

namespace MelriFen.Android.Utils
{
    public class PolygonTag<T> : Java.Lang.Object
    {
        public PolygonTag(T tag)
        {
            Tag = tag;
        }

        public T Tag { get; }
    }
}
