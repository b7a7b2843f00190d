/*
 * A recycler view inflated from layout XML that attaches the profile list adapter as soon as it is
 * created.
 */
using Android.Content;
using Android.Util;
using MelriFen.Core.ViewModels.Profile.MyProfile;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;

namespace MelriFen.Android.Views.Profile.MyProfile
{
    public class MyProfileListView : MvxRecyclerView
    {
        public MyProfileListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The cast requires the hosting Context to implement IMvxLayoutInflaterHolder; any
            // other context makes this throw during inflation.
            Adapter = new MyProfileListItemAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }
    }
}
