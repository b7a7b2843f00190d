// Stand-in for MvvmCross (package MvvmCross): marks owner properties cleared with the bindings.
using System;

namespace MvvmCross.Binding.Attributes
{
    /// <summary>
    /// ClearAllBindings on a binding-context owner sets its properties marked with this to null
    /// once the bindings are gone.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MvxSetToNullAfterBindingAttribute : Attribute
    {
    }
}
