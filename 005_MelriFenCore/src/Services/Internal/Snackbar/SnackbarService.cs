/*
 * Keeps a keyed collection of snackbar view models and raises CollectionUpdated with the new Id
 * after each addition. Network status changes are turned into connection snackbars through the
 * same Show path.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Network;
using MelriFen.Core.ViewModels.Misc.Snackbar;
using MvvmCross.Plugin.Messenger;

namespace MelriFen.Core.Services.Internal.Snackbar;

public class SnackbarService : ISnackbarService
{
	private readonly INetworkService _networkService;
	
	public event EventHandler<Guid> CollectionUpdated;
	public Dictionary<Guid, SnackbarViewModel> SnackbarViewModels { get; }

	public SnackbarService(ICommonService commonService, INetworkService networkService)
	{
		_networkService = networkService;
		SnackbarViewModels = new Dictionary<Guid, SnackbarViewModel>();
		commonService.Messenger.Subscribe<NetworkStatusChangedMessage>(OnNetworkChanged, MvxReference.Strong);
	}

	private void OnNetworkChanged(NetworkStatusChangedMessage networkStatusChangedMessage)
	{
		var message = new SnackbarViewModel
		{
			Type = _networkService.IsNetworkAvailable ? SnackbarType.Internet : SnackbarType.NoInternetConnection
		};
		
		Show(message);
	}

	public void Show(SnackbarViewModel snackbarViewModel)
	{
		// Dictionary.Add throws ArgumentException when a snackbar with the same Id is already
		// present, and the event is then not raised.
		SnackbarViewModels.Add(snackbarViewModel.Id, snackbarViewModel);
		CollectionUpdated?.Invoke(this, snackbarViewModel.Id);
	}
}
