// Stand-in for MvvmCross (package MvvmCross): the linker's keep marker. Nothing trims this
// build, so the attribute only marks.
using System;

namespace MvvmCross
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
    }
}
