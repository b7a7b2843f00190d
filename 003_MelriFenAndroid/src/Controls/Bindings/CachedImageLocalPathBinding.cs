/*
 * MvvmCross target binding that passes a bound string to CachedImage.SetImagePath; null or
 * non-string values and targets that are not a CachedImage are ignored, so the image keeps its
 * current path.
 */
using System.Reflection;
using MvvmCross.Binding.Bindings.Target;

namespace MelriFen.Android.Controls.Bindings;

public class CachedImageLocalPathBinding : MvxPropertyInfoTargetBinding<CachedImage>
{
    public CachedImageLocalPathBinding(object target, PropertyInfo targetPropertyInfo) :
        base(target, targetPropertyInfo) {}
        
    protected override void SetValueImpl(object target, object value)
    {
        if (target is not CachedImage cachedImage)
            return;

        if (value is not string path)
            return;

        cachedImage.SetImagePath(path);
    }
}
