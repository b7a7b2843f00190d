/*
 * Fetches the additional fees from the asset service and turns each into a row whose rate carries
 * the current country's currency symbol. Prepare starts the fetch without awaiting it, so rows
 * arrive after the screen is set up. The rows are added to a plain list in place, and one change
 * notification for the whole list is raised afterwards. When offline, a notice is shown and
 * loading ends with an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;

namespace MelriFen.Core.ViewModels.Misc.FinesAndDamages
{
    public class FinesAndDamagesViewModel : BaseViewModel
    {
        private readonly ICountryManager _countryManager;
        private readonly IAssetService _assetService;

        /// <summary>
        /// Starts as true so that the loading state shows before the fetch finishes; each path
        /// through GetAdditionalFees sets it to false.
        /// </summary>
        private bool _isLoading = true;


        public FinesAndDamagesViewModel(IAssetService assetService, ICountryManager countryManager)
        {
            _countryManager = countryManager;
            _assetService = assetService;

            FinesAndDamagesItems = new List<FinesAndDamagesItemViewModel>();
        }


        public List<FinesAndDamagesItemViewModel> FinesAndDamagesItems { get; set; }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }


        public override void Prepare()
        {
            // The returned task is not awaited, so Prepare finishes while the fees are still
            // loading.
            GetAdditionalFees();
            base.Prepare();
        }


        private async Task GetAdditionalFees()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                IsLoading = false;
                return;
            }

            var response = await _assetService.GetAdditionalFees();

            if (response.Success && response.Result != null)
            {
                // The last fee is found so that the matching row gets IsLast; the check at the Add
                // call compares references, so it matches this exact object.
                var last = response.Result.LastOrDefault();

                var currencySymbol = _countryManager.CurrentCountryConfig.CurrencySymbol;

                foreach (var fine in response.Result)
                {
                    // An amount of 15 with the symbol "$" gives "15 $"; an amount of zero or less
                    // gives an empty string, so that row's HasRate is false.
                    var rate = fine.Amount > 0 ? $"{fine.Amount} {currencySymbol}" : string.Empty;

                    FinesAndDamagesItems.Add(new FinesAndDamagesItemViewModel(fine.Title, rate, fine == last));
                }
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(response);
            }

            // Adding to a List raises no notification, so bindings only see the new rows after
            // this call; on the error path it reports the still-empty list.
            await RaisePropertyChanged(nameof(FinesAndDamagesItems));

            IsLoading = false;
        }
    }
}
