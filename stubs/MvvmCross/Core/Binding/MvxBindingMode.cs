// Stand-in for MvvmCross (package MvvmCross): which way a binding moves values.
namespace MvvmCross.Binding
{
    public enum MvxBindingMode
    {
        /// <summary>
        /// The target binding's own default.
        /// </summary>
        Default,
        TwoWay,
        OneWay,
        OneTime,
        OneWayToSource
    }
}
