/*
 * Reads the wallet, optionally asking for a refreshed status, and makes deposits either by an id
 * or by a decimal amount.
 */
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IWalletApi
    {
        Task<ApiResponse<WalletDto>> GetWallet(bool refreshedStatus = false);
        Task<ApiResponse<CurrentWalletAmountDto>> MakeDeposit(int id);
        Task<ApiResponse<CurrentWalletAmountDto>> MakeDeposit(decimal amount);
    }
}
