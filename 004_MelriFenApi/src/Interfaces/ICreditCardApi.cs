/*
 * Card management: listing cards, making one the default, deleting one by id, and adding a SEB
 * card through RegisterSebCardAsync and FinishSebCardAsync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface ICreditCardApi
    {
        Task<ApiResponse<IEnumerable<CreditCardDto>>> GetCreditCards();

        Task<ApiResponse> SetAsDefault(int cardId);

        Task<ApiResponse> Delete(int cardId);

        Task<ApiResponse<SebAddCardResponseDto>> RegisterSebCardAsync();

        Task<ApiResponse> FinishSebCardAsync(SebFinishCardRequestDto requestDto);
    }
}
