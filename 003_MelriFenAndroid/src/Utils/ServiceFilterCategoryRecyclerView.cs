/*
 * List view for service filter categories that installs its category adapter in the constructor.
 * The host context must implement IMvxLayoutInflaterHolder, otherwise the cast throws when the
 * view is created.
 */
using Android.Content;
using Android.Util;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Utils;

public class ServiceFilterCategoryRecyclerView : MvxRecyclerView
{
    public ServiceFilterCategoryRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
    {
        Adapter = new ServiceFilterCategoryRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
    }
}
