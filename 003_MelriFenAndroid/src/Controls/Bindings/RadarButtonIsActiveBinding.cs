/*
 * One-way MvvmCross target binding that copies the bound value onto RadarButton.IsRadarActive; the
 * value must be a boxed bool, because null or any other type makes the cast throw, and
 * non-RadarButton targets are skipped.
 */
using System.Reflection;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace MelriFen.Android.Controls.Bindings;

public class RadarButtonIsActiveBinding : MvxPropertyInfoTargetBinding<RadarButton>
{
    public RadarButtonIsActiveBinding(object target, PropertyInfo targetPropertyInfo) :
        base(target, targetPropertyInfo) { }
        

    public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

    protected override void SetValueImpl(object target, object value)
    {
        if (target is not RadarButton radarButton)
            return;
        
        radarButton.IsRadarActive = (bool)value;
    }
}
