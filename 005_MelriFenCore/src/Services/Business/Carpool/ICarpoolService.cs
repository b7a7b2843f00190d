/*
 * Contract for carpool work by int id: listings to create, edit, list and cancel; join requests to
 * send, withdraw, accept or reject; chat threads and messages; and agreements. Every call is async
 * and returns an ApiResponse, typed only where data comes back.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business.Carpool
{
    public interface ICarpoolService
    {
        Task<ApiResponse<CarpoolListingDto>> GetMainlistings();

        Task<ApiResponse> CreateListing(CarpoolCreateListingItemDto item);

        /// <summary>
        /// Edit reuses the create DTO and adds the listing id.
        /// </summary>
        Task<ApiResponse> EditListing(CarpoolCreateListingItemDto item, int id);

        Task<ApiResponse<List<CarpoolListingItemDto>>> GetCurrentActiveListings();

        Task<ApiResponse<List<CarpoolChatListItemDto>>> GetChatList();

        Task<ApiResponse<CarpoolDetailsDto>> GetListingDetails(int id);

        Task<ApiResponse> RequestToJoinListing(int id);

        Task<ApiResponse> CancelRequestToJoinListing(int id);

        Task<ApiResponse> AcceptRequestToJoinListing(int id);

        Task<ApiResponse> RejectRequestToJoinListing(int id);

        Task<ApiResponse> CancelListing(int id);

        Task<ApiResponse<List<CarpoolChatMessageItemDto>>> GetChatMessages(int chatId, System.DateTimeOffset updateDateTime);

        Task<ApiResponse> SendChatMessage(int chatId, string message);

        /// <summary>
        /// Addressed by listing id rather than chat id, and unlike SendChatMessage its response
        /// carries an int.
        /// </summary>
        Task<ApiResponse<int>> SendChatMessageViaListing(int listingId, string message);

        Task<ApiResponse<List<AgreementDto>>> GetAgreements();

        Task<ApiResponse> AcceptAgreementAsync();
    }
}
