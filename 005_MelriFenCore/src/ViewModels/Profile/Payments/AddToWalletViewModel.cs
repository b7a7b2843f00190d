/*
 * This screen tops up the user's wallet with an amount typed as text, and it reports true to the
 * caller on success and false on back navigation. Prepare only passes on the navigation result
 * name. Initialize and the add command each check for a network connection first, and show a
 * translated connection error when offline. The amount is parsed, sent to the wallet service as a
 * deposit, tracked, and the screen closes with true. A failed deposit shows an error instead.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business.Wallet;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross.Navigation;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Profile.Payments
{
    public class AddToWalletViewModel : BaseViewModel<AddToWalletViewModel.NavParameter, bool>
    {
        private readonly IWalletService _walletService;
        private readonly AsyncCommand _addToWalletCommand;

        private string _amount;


        public AddToWalletViewModel(IWalletService walletService)
        {
            _walletService = walletService;
            _addToWalletCommand = new AsyncCommand(AddToWallet);
        }

        public AsyncCommand AddToWalletCommand => _addToWalletCommand;

        /// <summary>
        /// This is a plain property with no change notification. AddToWallet reads it only when the
        /// command runs.
        /// </summary>
        public string Amount
        {
            get => _amount;
            set => _amount = value;
        }

        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
        }

        public override async Task Initialize()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated(Strings.ConnectionProblemError));
                // When offline, base.Initialize is skipped.
                return;
            }

            await base.Initialize();
        }

        private async Task AddToWallet()
        {
            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated(Strings.ConnectionProblemError));
                return;
            }

            // An empty, unparsable or non-positive amount returns silently, with no message.
            if (!string.IsNullOrEmpty(Amount))
            {
                // The comma is swapped for a dot so that either separator parses under the
                // invariant culture, so "12,50" becomes 12.50. AllowDecimalPoint alone rejects
                // signs, whitespace and thousands separators, so "-5" and "1,000.5" fail. "0"
                // parses but fails the > 0 check.
                if (decimal.TryParse(Amount.Replace(",", "."), 
                    System.Globalization.NumberStyles.AllowDecimalPoint,
                    CultureInfo.InvariantCulture,
                    out var amount) && amount > 0)
                {
                    var result = await _walletService.MakeDepositAsync(amount);
                    
                    // A deposit counts as successful only when the call succeeds and returns a
                    // non-null result.
                    if (result.Success && result.Result != null)
                    {
                        EventTracker.WalletTopUpSuccess(amount, "self", 0);
                        await CloseWithResult(true);
                    }
                    else
                    {
                        await CommonService.NotificationService.ErrorAsync(result, Strings.IncorrectDataTitle, Strings.IncorrectDataText);
                    }
                }
            }
        }
        /// <summary>
        /// Back navigation closes with false, so the caller can tell a cancel from a completed
        /// top-up.
        /// </summary>
        protected override Task BackCommandBehaviour()
        {
            return CloseWithResult(false);
        }

        public class NavParameter : BaseNavParameter
        {
            public NavParameter(string nameForNavResult) : base(nameForNavResult)
            {
            }
        }
    }
}
