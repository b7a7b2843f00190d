/*
 * Wraps the server's user credit card endpoints as typed calls. Each method picks a relative path,
 * puts the card id into it where there is a placeholder, and hands it to the inherited GET or POST
 * helper. Adding an SEB card takes two posts: the start path returns a SebAddCardResponseDto, and
 * the finish path sends a SebFinishCardRequestDto. This class does not link the two posts or
 * enforce their order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Api.Dto;

namespace MelriFen.Api.Api
{
    public class CreditCardApi : BaseApi, ICreditCardApi
    {
        private const string _GET_ALL_PATH = "api/UserCreditCard/GetAll";
        /// <summary>
        /// string.Format puts the card id into {0}, so cardId 42 gives
        /// api/UserCreditCard/SetDefault/42.
        /// </summary>
        private const string _SET_DEFAULT_PATH = "api/UserCreditCard/SetDefault/{0}";
        private const string _DELETE_PATH = "api/UserCreditCard/Delete/{0}";
        private const string _SEB_START_ADD_CARD_PATH = "api/UserCreditCard/StartSEBCreditCardAdd";
        private const string _SEB_FINISH_ADD_CARD_PATH = "api/UserCreditCard/FinishSEBCreditCardAdd";

        public CreditCardApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
        }

        public async Task<ApiResponse<IEnumerable<CreditCardDto>>> GetCreditCards()
        {
            return await GetDataBaseApi<IEnumerable<CreditCardDto>>(_GET_ALL_PATH, false);
        }

        public Task<ApiResponse> SetAsDefault(int cardId)
        {
            return PostDataBaseApi(string.Format(_SET_DEFAULT_PATH, cardId), false);
        }

        public Task<ApiResponse> Delete(int cardId)
        {
            // Deletion goes out as a body-less POST, not an HTTP DELETE, and the id travels only
            // in the path.
            return PostDataBaseApi(string.Format(_DELETE_PATH, cardId), false);
        }

        public Task<ApiResponse<SebAddCardResponseDto>> RegisterSebCardAsync()
        {
            return PostDataBaseApi<SebAddCardResponseDto>(_SEB_START_ADD_CARD_PATH, false);
        }

        public Task<ApiResponse> FinishSebCardAsync(SebFinishCardRequestDto requestDto)
        {
            // This is the only call in the class that sends a request body: requestDto is passed
            // to the post helper.
            return PostDataBaseApi(_SEB_FINISH_ADD_CARD_PATH, requestDto, false);
        }
    }
}
