/*
 * Wraps any managed value in a Java object so Android APIs that only accept Java objects can hold
 * it.
 */
using System;
using Android.Runtime;

namespace MelriFen.Android.Utils
{
    public class MarkerTag<T> : Java.Lang.Object
    {
        public MarkerTag(T tag)
        {
            Tag = tag;
        }

        public T Tag { get; }
    }
}
