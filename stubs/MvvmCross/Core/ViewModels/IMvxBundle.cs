// Stand-in for MvvmCross (package MvvmCross): saved view model state, as the loader is handed it.
using System.Collections.Generic;

namespace MvvmCross.ViewModels
{
    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }
}
