using System.Threading.Tasks;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Internal.Passcode;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.Registration
{
    /// <summary>
    /// Asks once, after the passcode is made or first used, whether the phone's fingerprint or face
    /// may unlock the app instead of the passcode. The choice is kept by the biometrics service.
    /// </summary>
    public class BiometryPermissionViewModel : BaseViewModel
    {
        private readonly IBiometricsService _biometricsService;
        private bool _isBiometricsEnabled = true;

        public BiometryPermissionViewModel(IBiometricsService biometricsService)
        {
            _biometricsService = biometricsService;
            NextCommand = new AsyncCommand(NextCommandBehaviour);
        }

        public bool IsBiometricsEnabled
        {
            get => _isBiometricsEnabled;
            set => SetProperty(ref _isBiometricsEnabled, value);
        }

        public AsyncCommand NextCommand { get; }

        private async Task NextCommandBehaviour()
        {
            try
            {
                await _biometricsService.UseBiometrics(IsBiometricsEnabled);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            await Navigation.Close(this);
        }
    }
}
