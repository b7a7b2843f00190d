// Stand-in for MvvmCross (package MvvmCross): live bindings.
using System;

namespace MvvmCross.Binding.Bindings
{
    /// <summary>
    /// Disposing ends the binding: no more values move and its event handlers are removed.
    /// </summary>
    public interface IMvxBinding : IDisposable
    {
    }

    /// <summary>
    /// A binding whose source is read from its data context; setting a new one rebinds.
    /// </summary>
    public interface IMvxUpdateableBinding : IMvxBinding
    {
        object DataContext { get; set; }
    }
}
