// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the one setup of the process.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;

namespace MvvmCross.Platforms.Android.Core
{
    /// <summary>
    /// The app's MvxAndroidApplication names its setup type; the first activity that needs
    /// MvvmCross makes that setup (else the one concrete MvxAndroidSetup found in the loaded
    /// assemblies) and initializes it, once.
    /// </summary>
    public sealed class MvxAndroidSetupSingleton
    {
        private static readonly object Lock = new object();
        private static Type _setupType;
        private static MvxAndroidSetupSingleton _instance;

        private MvxAndroidSetupSingleton(MvxAndroidSetup setup)
        {
            Setup = setup;
        }

        public MvxAndroidSetup Setup { get; }

        public static void RegisterSetupType(Type setupType)
        {
            lock (Lock)
            {
                _setupType = setupType;
            }
        }

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (Lock)
            {
                if (_instance != null)
                    return _instance;

                var setupType = _setupType ?? FindSetupType()
                                ?? throw new InvalidOperationException("No MvxAndroidSetup is registered or found");
                var setup = (MvxAndroidSetup)Activator.CreateInstance(setupType);
                setup.PlatformInitialize(applicationContext);
                _instance = new MvxAndroidSetupSingleton(setup);
                return _instance;
            }
        }

        /// <summary>
        /// Runs the setup's Initialize the first time; later calls return at once.
        /// </summary>
        public void EnsureInitialized()
        {
            Setup.Initialize();
        }

        private static Type FindSetupType()
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a =>
                {
                    try
                    {
                        return a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException exception)
                    {
                        return exception.Types.Where(t => t != null).ToArray();
                    }
                })
                .FirstOrDefault(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                                     && t.GetConstructor(Type.EmptyTypes) != null);
        }
    }
}
