// Stand-in for MvvmCross.Plugin.Visibility (package MvvmCross.Plugin.Visibility).
using MvvmCross.Binding;

namespace MvvmCross.Plugin.Visibility
{
    /// <summary>
    /// Makes the converter known to bindings as "Visibility".
    /// </summary>
    [MvxPlugin]
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            MvxBindingServices.ConverterRegistry.AddOrOverwrite("Visibility", new MvxVisibilityValueConverter());
        }
    }
}
