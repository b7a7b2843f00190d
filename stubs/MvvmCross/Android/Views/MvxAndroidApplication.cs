// Stand-in for MvvmCross's Android platform (package MvvmCross, Android part): the app's Application class.
using System;
using Android.App;
using Android.Runtime;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>
    /// Names the app's setup type (made and initialized by the first MvvmCross activity).
    /// </summary>
    public abstract class MvxAndroidApplication : Application
    {
        protected MvxAndroidApplication()
        {
            Instance = this;
            RegisterSetup();
        }

        protected MvxAndroidApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Instance = this;
            RegisterSetup();
        }

        public static MvxAndroidApplication Instance { get; private set; }

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterSetup();
        }

        protected abstract void RegisterSetup();
    }

    public abstract class MvxAndroidApplication<TMvxAndroidSetup, TApplication> : MvxAndroidApplication
        where TMvxAndroidSetup : MvxAndroidSetup<TApplication>, new()
        where TApplication : class, IMvxApplication, new()
    {
        protected MvxAndroidApplication()
        {
        }

        protected MvxAndroidApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void RegisterSetup() => MvxAndroidSetupSingleton.RegisterSetupType(typeof(TMvxAndroidSetup));
    }
}
