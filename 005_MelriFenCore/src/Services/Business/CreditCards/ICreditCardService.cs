/*
 * Keeps a card list and a default card as read-only state, with async calls to refresh the list
 * and to set a default or delete by int id. Card registration is split into a start call that
 * returns a response DTO and a finish call keyed by a uid string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.CreditCards
{
    public interface ICreditCardService
    {
		void Initialize();

        Task<ApiResponse> SetAsDefault(int ccId);

        Task UpdateCreditCardList();

        Task<ApiResponse> Delete(int ccId);

        CreditCardDto DefaultCreditCard { get; }

        IEnumerable<CreditCardDto> CreditCards { get; }

        Task<ApiResponse<SebAddCardResponseDto>> RegisterSebCardAsync();

        /// <summary>
        /// All company details are optional and default to null, so a card can be finished with
        /// only the uid.
        /// </summary>
        Task<ApiResponse> FinishSebCardAsync(string uid, CompanyFullAddressDto companyFullAddressDto = null, int? companyId = null, string companyCode = null, string companyName = null, string companyVatCode = null, string companyEmailAddress = null);
    }
}
