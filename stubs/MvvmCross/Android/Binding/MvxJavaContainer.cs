// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): a .NET object handed to Java as an item.
namespace MvvmCross.Platforms.Android.Binding
{
    public class MvxJavaContainer : Java.Lang.Object
    {
        public MvxJavaContainer(object theObject)
        {
            Object = theObject;
        }

        public object Object { get; }
    }
}
