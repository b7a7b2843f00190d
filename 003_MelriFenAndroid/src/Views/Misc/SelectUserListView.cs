/*
 * A recycler view that installs the select-user adapter when constructed, so layouts that declare
 * it get user rows without any further setup.
 */
using Android.Content;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Views.Misc
{
    public class SelectUserListView : MvxRecyclerView
    {
        public SelectUserListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The context must implement IMvxLayoutInflaterHolder; otherwise the cast throws
            // InvalidCastException and the view cannot be inflated.
            Adapter = new SelectUserListItemAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }
    }
}
