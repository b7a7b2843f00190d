// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): who hands out the layout inflater.
using Android.Views;

namespace MvvmCross.Platforms.Android.Binding.Views
{
    /// <summary>
    /// Something that hands out the layout inflater to inflate with (an activity, a fragment).
    /// </summary>
    public interface IMvxLayoutInflaterHolder
    {
        LayoutInflater LayoutInflater { get; }
    }
}
