/*
 * Calls the wallet endpoints of a remote HTTP API to read the user's wallet and to make a deposit,
 * either by deposit-offer id or by a raw amount. Each method fills a relative uri from a constant
 * template and hands it to the GetDataBaseApi or PostDataBaseApi helper inherited from BaseApi.
 * The helpers get the http client factory and error handler through the constructor, and their
 * ApiResponse is returned as is.
 */
using System.Globalization;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Api.Api
{
    public class WalletApi : BaseApi, IWalletApi
    {
        #region Constants
        /// <summary>
        /// Wallet api constants
        /// </summary>
        private const string getWalletUri = "api/Wallet/Get";
        /// <summary>
        /// Both templates target the same MakeDeposit endpoint; string.Format fills {0}, and only
        /// the query parameter differs.
        /// </summary>
        private const string MAKE_DEPOSIT_WITH_DEPOSIT_OFFER_ID_URI = "api/Wallet/MakeDeposit?depositOfferId={0}";
        private const string MAKE_DEPOSIT_WITH_AMOUNT_URI = "api/Wallet/MakeDeposit?amount={0}";
        #endregion

        #region Constructors

        public WalletApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {

        }

        #endregion

        #region Interface Implementations
        /// <summary>
        /// Get users wallet info
        /// </summary>
        public async Task<ApiResponse<WalletDto>> GetWallet(bool refreshedStatus = false)
        {
            var url = refreshedStatus ? WalletApi.getWalletUri : WalletApi.getWalletUri;
            return await GetDataBaseApi<WalletDto>(url);
        }


        /// <summary>
        /// An int argument picks this overload, so MakeDeposit(7) deposits offer 7 and yields
        /// api/Wallet/MakeDeposit?depositOfferId=7, not an amount of 7.
        /// </summary>
        public async Task<ApiResponse<CurrentWalletAmountDto>> MakeDeposit(int id)
        {
            var url = WalletApi.MAKE_DEPOSIT_WITH_DEPOSIT_OFFER_ID_URI;

            // Null is given as the body argument, so the offer id travels only in the query
            // string.
            return await PostDataBaseApi<CurrentWalletAmountDto, double?>(string.Format(url, id), null);
        }

        public async Task<ApiResponse<CurrentWalletAmountDto>> MakeDeposit(decimal amount)
        {
            // Invariant culture keeps '.' as the decimal separator, so 12.5m becomes "12.5" rather
            // than "12,5" under a comma culture.
            var amountString = amount.ToString(CultureInfo.InvariantCulture);
            return await PostDataBaseApi<CurrentWalletAmountDto, double?>(string.Format(MAKE_DEPOSIT_WITH_AMOUNT_URI, amountString), null);
        }

        #endregion
    }
}
