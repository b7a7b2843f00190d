// Stand-in for MvvmCross (package MvvmCross): the application object the setup creates and initializes.
namespace MvvmCross.ViewModels
{
    public interface IMvxApplication
    {
        /// <summary>
        /// Called once by the setup, after the framework's own services are registered.
        /// </summary>
        void Initialize();
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Names the start logic that the host runs once setup has finished.
        /// </summary>
        protected void RegisterCustomAppStart<TMvxAppStart>() where TMvxAppStart : class, IMvxAppStart
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMvxAppStart, TMvxAppStart>();
        }
    }
}
