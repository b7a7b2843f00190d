// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): BindingInflate on binding-context owners.
using Android.Views;
using MvvmCross.Binding.BindingContext;

namespace MvvmCross.Platforms.Android.Binding.BindingContext
{
    public static class MvxAndroidBindingContextHelpers
    {
        public static IMvxAndroidBindingContext AndroidBindingContext(this IMvxBindingContextOwner owner) =>
            (IMvxAndroidBindingContext)owner.BindingContext;

        /// <summary>
        /// Inflates the layout with the owner's binding context (see IMvxAndroidBindingContext).
        /// </summary>
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup) =>
            owner.AndroidBindingContext().BindingInflate(resourceId, viewGroup);

        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot) =>
            owner.AndroidBindingContext().BindingInflate(resourceId, viewGroup, attachToRoot);
    }
}
