/*
 * Binds a string to a MainCachedImage by treating it as the name of a mipmap resource in the app's
 * own package, then shows that resource; null targets and non-string values are ignored.
 */
using System.Reflection;
using MelriFen.Android.Controls;
using MvvmCross.Binding.Bindings.Target;

namespace MelriFen.Android.Controls.Bindings
{
    public class MainCachedImageLocalPathBinding : MvxPropertyInfoTargetBinding<MainCachedImage>
    {
        public MainCachedImageLocalPathBinding(object target, PropertyInfo targetPropertyInfo) : base(target, targetPropertyInfo) { }

        protected override void SetValueImpl(object target, object value)
        {
            MainCachedImage image = target as MainCachedImage;
            if (image == null)
            {
                return;
            }
            string path = value as string;
            if (path == null)
            {
                return;
            }
            // GetIdentifier returns 0 when no mipmap has this name, so an unknown name sets
            // resource id 0.
            image.SetImageResource(image.Context.Resources.GetIdentifier(path, "mipmap", image.Context.PackageName));
        }
    }
}
