/*
 * Adds no behaviour of its own to RecyclerView; its three constructors pass the context, attribute
 * set and default style attribute to the base class, so it can be created from code or from layout
 * XML.
 */
using Android.Content;
using Android.Util;
using AndroidX.RecyclerView.Widget;

namespace MelriFen.Android.Views.Misc.ItemSelect
{
    public class ItemSelectRecyclerView : RecyclerView
    {
        public ItemSelectRecyclerView(Context context) : base(context)
        {
        }

        public ItemSelectRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ItemSelectRecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs,
            defStyleAttr)
        {
        }
    }
}
