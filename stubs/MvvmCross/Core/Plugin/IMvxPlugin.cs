// Stand-in for MvvmCross (package MvvmCross): plugins and their loading.
using System;
using System.Collections.Generic;

namespace MvvmCross.Plugin
{
    public interface IMvxPlugin
    {
        /// <summary>
        /// Registers the plugin's services.
        /// </summary>
        void Load();
    }

    /// <summary>
    /// Marks a plugin class that the setup loads by itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MvxPluginAttribute : Attribute
    {
    }

    public interface IMvxPluginManager
    {
        /// <summary>
        /// Loads the plugin once; later calls do nothing.
        /// </summary>
        void EnsurePluginLoaded<TPlugin>() where TPlugin : IMvxPlugin;

        void EnsurePluginLoaded(Type pluginType);
    }

    public class MvxPluginManager : IMvxPluginManager
    {
        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        public void EnsurePluginLoaded<TPlugin>() where TPlugin : IMvxPlugin
        {
            EnsurePluginLoaded(typeof(TPlugin));
        }

        public void EnsurePluginLoaded(Type pluginType)
        {
            lock (_loaded)
            {
                if (!_loaded.Add(pluginType))
                    return;
            }
            ((IMvxPlugin)Activator.CreateInstance(pluginType)).Load();
        }
    }
}
