// Stand-in for MvvmCross (package MvvmCross): navigation between view models.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    /// <summary>
    /// Builds the view model through the loader (constructor injection, Prepare, Initialize) and
    /// hands an instance request to the IMvxViewPresenter in the container. With no presenter
    /// registered, the service keeps the view model itself and runs its view life cycle: shown
    /// means created, appearing and appeared; closed means disappearing, disappeared, destroyed.
    /// </summary>
    public class MvxNavigationService : IMvxNavigationService
    {
        private readonly IMvxIoCProvider _iocProvider;
        private readonly IMvxViewModelLoader _viewModelLoader;
        private readonly List<IMvxViewModel> _shownWithoutPresenter = new List<IMvxViewModel>();

        public MvxNavigationService(IMvxIoCProvider iocProvider, IMvxViewModelLoader viewModelLoader)
        {
            _iocProvider = iocProvider;
            _viewModelLoader = viewModelLoader;
        }

        public Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel
        {
            var viewModel = _viewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(TViewModel)), null, null);
            return Show(viewModel, null);
        }

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>
        {
            if (cancellationToken.IsCancellationRequested)
                return Task.FromResult(false);
            var viewModel = _viewModelLoader.LoadViewModel(new MvxViewModelRequest(typeof(TViewModel)), param, null, null);
            if (cancellationToken.IsCancellationRequested)
                return Task.FromResult(false);
            return Show(viewModel, presentationBundle);
        }

        public Task<bool> Close(IMvxViewModel viewModel)
        {
            var presenter = Presenter;
            if (presenter != null)
                return presenter.Close(viewModel);

            bool wasShown;
            lock (_shownWithoutPresenter)
            {
                wasShown = _shownWithoutPresenter.Remove(viewModel);
            }
            if (!wasShown)
                return Task.FromResult(false);

            viewModel.ViewDisappearing();
            viewModel.ViewDisappeared();
            viewModel.ViewDestroy(true);
            return Task.FromResult(true);
        }

        private Task<bool> Show(IMvxViewModel viewModel, IMvxBundle presentationBundle)
        {
            var presenter = Presenter;
            if (presenter != null)
            {
                var request = new MvxViewModelInstanceRequest(viewModel);
                if (presentationBundle?.Data != null)
                {
                    foreach (var pair in presentationBundle.Data)
                        request.PresentationValues[pair.Key] = pair.Value;
                }
                return presenter.Show(request);
            }

            // In MvvmCross the views make these life-cycle calls. This stub makes them itself when
            // no presenter is registered.
            lock (_shownWithoutPresenter)
            {
                _shownWithoutPresenter.Add(viewModel);
            }
            viewModel.ViewCreated();
            viewModel.ViewAppearing();
            viewModel.ViewAppeared();
            return Task.FromResult(true);
        }

        private IMvxViewPresenter Presenter =>
            _iocProvider.CanResolve<IMvxViewPresenter>() ? _iocProvider.Resolve<IMvxViewPresenter>() : null;
    }
}
