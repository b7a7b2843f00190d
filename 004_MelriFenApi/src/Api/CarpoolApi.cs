/*
 * Client for the carpool backend. Each method builds one relative endpoint path, filling ids in
 * with string.Format, and hands it to the BaseApi GET or POST helper, which returns an
 * ApiResponse. Actions on an existing listing post only its id in the path with no body, while
 * create, edit, chat and agreement calls post a DTO. No state is kept between calls, so the
 * methods can be called in any order. The only formatting beyond ids is the chat message
 * timestamp.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace MelriFen.Api.Api
{
    /// <summary>
    /// Carpool listings, join requests, chats and the carpool agreements, each call one backend
    /// endpoint through the shared BaseApi helpers.
    /// </summary>
    public class CarpoolApi : BaseApi, ICarpoolApi
    {
        private const string GetMainListingsEndpoint = "api/Carpool/GetMainListings";
        private const string CreateListingEndpoint = "api/Carpool/CreateListing";
        /// <summary>
        /// {0} is the listing id. For example, string.Format with 42 gives
        /// "api/Carpool/EditListing/42".
        /// </summary>
        private const string EditListingEndpoint = "api/Carpool/EditListing/{0}";
        private const string GetCurrentActiveListingsEndpoint = "api/Carpool/GetCurrentActiveListings";
        private const string GetChatListEndpoint = "api/Carpool/GetChatList";
        private const string GetListingDetailsEndpoint = "api/Carpool/GetListingDetails/{0}";
        private const string RequestToJoinListingEndpoint = "api/Carpool/RequestToJoinListing/{0}";
        private const string CancelRequestToJoinListingEndpoint = "api/Carpool/CancelRequestToJoinListing/{0}";
        private const string RejectRequestToJoinListingEndpoint = "api/Carpool/RejectRequestToJoinListing/{0}";
        private const string AcceptRequestToJoinListingEndpoint = "api/Carpool/AcceptRequestToJoinListing/{0}";
        private const string CancelListingEndpoint = "api/Carpool/CancelListing/{0}";
        /// <summary>
        /// The time goes out in round-trip form with its offset, escaped for the query string.
        /// </summary>
        private const string GetChatMessagesEndpoint = "api/Carpool/GetChatMessages?chatId={0}&updateDateTime={1}";
        private const string SendChatMessageEndpoint = "api/Carpool/SendChatMessage";
        private const string SendChatMessageViaListingEndpoint = "api/Carpool/SendChatMessageViaListing";
        private const string GetAgreementsEndpoint = "api/Carpool/GetAgreements";
        private const string AcceptAgreementEndpoint = "api/Carpool/AcceptAgreement";

        /// <summary>
        /// Both dependencies go straight to BaseApi; this class adds only the endpoint paths.
        /// </summary>
        public CarpoolApi(IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler)
            : base(httpClientFactory, apiErrorHandler)
        {
        }

        public Task<ApiResponse<CarpoolListingDto>> GetMainListings()
        {
            return GetDataBaseApi<CarpoolListingDto>(GetMainListingsEndpoint);
        }

        public Task<ApiResponse> CreateListing(CarpoolCreateListingItemDto item)
        {
            return PostDataBaseApi(CreateListingEndpoint, item);
        }

        /// <summary>
        /// The id goes in the path, and the create DTO is reused as the body that carries the
        /// edited fields.
        /// </summary>
        public Task<ApiResponse> EditListing(CarpoolCreateListingItemDto item, int id)
        {
            return PostDataBaseApi(string.Format(EditListingEndpoint, id), item);
        }

        public Task<ApiResponse<List<CarpoolListingItemDto>>> GetCurrentActiveListings()
        {
            return GetDataBaseApi<List<CarpoolListingItemDto>>(GetCurrentActiveListingsEndpoint);
        }

        public Task<ApiResponse<List<CarpoolChatListItemDto>>> GetChatList()
        {
            return GetDataBaseApi<List<CarpoolChatListItemDto>>(GetChatListEndpoint);
        }

        public Task<ApiResponse<CarpoolDetailsDto>> GetListingDetails(int id)
        {
            return GetDataBaseApi<CarpoolDetailsDto>(string.Format(GetListingDetailsEndpoint, id));
        }

        public Task<ApiResponse> RequestToJoinListing(int id)
        {
            // Posted with no body, so the listing id in the path is everything the server
            // receives.
            return PostDataBaseApi(string.Format(RequestToJoinListingEndpoint, id));
        }

        public Task<ApiResponse> CancelRequestToJoinListing(int id)
        {
            return PostDataBaseApi(string.Format(CancelRequestToJoinListingEndpoint, id));
        }

        public Task<ApiResponse> RejectRequestToJoinListing(int id)
        {
            return PostDataBaseApi(string.Format(RejectRequestToJoinListingEndpoint, id));
        }

        public Task<ApiResponse> AcceptRequestToJoinListing(int id)
        {
            return PostDataBaseApi(string.Format(AcceptRequestToJoinListingEndpoint, id));
        }

        public Task<ApiResponse> CancelListing(int id)
        {
            return PostDataBaseApi(string.Format(CancelListingEndpoint, id));
        }

        public Task<ApiResponse<List<CarpoolChatMessageItemDto>>> GetChatMessages(int chatId, DateTimeOffset updateDateTime)
        {
            // InvariantCulture keeps the digits and separators the same on every device. Escaping
            // is needed because the round-trip text contains ':' and, for positive offsets, '+',
            // which a query string would read as a space.
            var time = Uri.EscapeDataString(updateDateTime.ToString("o", CultureInfo.InvariantCulture));
            return GetDataBaseApi<List<CarpoolChatMessageItemDto>>(string.Format(GetChatMessagesEndpoint, chatId, time));
        }

        public Task<ApiResponse> SendChatMessage(int chatId, string message)
        {
            return PostDataBaseApi(SendChatMessageEndpoint, new CarpoolChatMessageChatRequestDto { ChatId = chatId, Message = message });
        }

        /// <summary>
        /// The helper is given int as its result type, so this response carries a number read from
        /// the reply, while SendChatMessage above returns no result.
        /// </summary>
        public Task<ApiResponse<int>> SendChatMessageViaListing(int listingId, string message)
        {
            return PostDataBaseApi<int, CarpoolChatMessageListingRequestDto>(SendChatMessageViaListingEndpoint,
                new CarpoolChatMessageListingRequestDto { ListingId = listingId, Message = message });
        }

        public Task<ApiResponse<List<AgreementDto>>> GetAgreements()
        {
            return GetDataBaseApi<List<AgreementDto>>(GetAgreementsEndpoint);
        }

        public Task<ApiResponse> AcceptAgreement(AcceptAgreementDto acceptAgreementDto)
        {
            return PostDataBaseApi(AcceptAgreementEndpoint, acceptAgreementDto);
        }
    }
}
