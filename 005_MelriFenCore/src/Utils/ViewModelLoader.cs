/*
 * Creates view models through the registered MvvmCross loader, using a default request and no
 * saved state.
 */
using System;
using MvvmCross;
using MvvmCross.ViewModels;

namespace MelriFen.Core.Utils
{
    public static class ViewModelLoader
    {
        public static object Load(Type type)
        {
            var viewModel = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(MvxViewModelRequest.GetDefaultRequest(type), null, null);
            return viewModel;
        }

        public static T Load<T>() where T : class
        {
            // Returns null when the loaded object is not a T.
            return Load(typeof(T)) as T;
        }
    }
}
