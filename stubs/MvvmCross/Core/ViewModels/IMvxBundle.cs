// Stand-in for MvvmCross (package MvvmCross): a bag of string values: saved view model state for
// the loader, presentation values for navigation.
using System.Collections.Generic;

namespace MvvmCross.ViewModels
{
    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }
}
