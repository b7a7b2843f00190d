// Stand-in for MvvmCross (package MvvmCross): creates view models and runs their start of life.
using System.Threading.Tasks;
using MvvmCross.IoC;
using MvvmCross.Logging;
using MvvmCross.Navigation.EventArguments;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewModelLoader
    {
        /// <summary>
        /// An instance request gives back its instance; otherwise the view model is built through
        /// constructor injection, Prepare is called and Initialize is started (not awaited).
        /// </summary>
        IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs);

        /// <summary>
        /// As above, with Prepare(parameter) called after Prepare().
        /// </summary>
        IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        private readonly IMvxIoCProvider _iocProvider;

        public MvxViewModelLoader(IMvxIoCProvider iocProvider)
        {
            _iocProvider = iocProvider;
        }

        public IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs)
        {
            if (request is MvxViewModelInstanceRequest instanceRequest && instanceRequest.ViewModelInstance != null)
                return instanceRequest.ViewModelInstance;

            var viewModel = (IMvxViewModel)_iocProvider.IoCConstruct(request.ViewModelType);
            viewModel.Prepare();
            StartInitialize(viewModel);
            return viewModel;
        }

        public IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs)
        {
            if (request is MvxViewModelInstanceRequest instanceRequest && instanceRequest.ViewModelInstance != null)
                return instanceRequest.ViewModelInstance;

            var viewModel = (IMvxViewModel)_iocProvider.IoCConstruct(request.ViewModelType);
            viewModel.Prepare();
            ((IMvxViewModel<TParameter>)viewModel).Prepare(param);
            StartInitialize(viewModel);
            return viewModel;
        }

        /// <summary>
        /// The screen is shown while Initialize goes on; its failure is logged, not thrown.
        /// </summary>
        private static void StartInitialize(IMvxViewModel viewModel)
        {
            Task initialize;
            try
            {
                initialize = viewModel.Initialize();
            }
            catch (System.Exception exception)
            {
                MvxLog.Error(exception, $"Initialize of {viewModel.GetType().Name} failed");
                return;
            }

            initialize?.ContinueWith(
                t => MvxLog.Error(t.Exception?.GetBaseException(), $"Initialize of {viewModel.GetType().Name} failed"),
                TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
        }
    }
}
