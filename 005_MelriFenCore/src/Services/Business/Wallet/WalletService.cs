/*
 * Passes wallet requests straight to the wallet API: fetching the wallet, optionally with
 * refreshed status, and depositing the given amount. The API's response wrappers are returned as
 * they are.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.Wallet
{
    public class WalletService : IWalletService
    {
        private readonly IWalletApi _walletApi;

        public WalletService(IWalletApi walletApi)
        {
            _walletApi = walletApi;
        }

        public async Task<ApiResponse<WalletDto>> GetWalletAsync(bool refreshedStatus = false)
        {
            return await _walletApi.GetWallet(refreshedStatus);
        }

        public Task<ApiResponse<CurrentWalletAmountDto>> MakeDepositAsync(decimal amount)
        {
            return _walletApi.MakeDeposit(amount);
        }
    }
}
