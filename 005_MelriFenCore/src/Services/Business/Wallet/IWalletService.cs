/*
 * Reads the wallet, with refreshedStatus defaulting to false, and deposits a decimal amount,
 * getting the current amount back.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.Wallet
{
    public interface IWalletService
    {
        Task<ApiResponse<WalletDto>> GetWalletAsync(bool refreshedStatus = false);

        Task<ApiResponse<CurrentWalletAmountDto>> MakeDepositAsync(decimal amount);
    }
}
