/*
 * Carpool calls: reading listings, creating or editing them, handling join requests, cancelling a
 * listing, chatting and accepting agreements. Calls with no payload return a plain ApiResponse;
 * the rest return a typed one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface ICarpoolApi
    {
        Task<ApiResponse<CarpoolListingDto>> GetMainListings();
        Task<ApiResponse> CreateListing(CarpoolCreateListingItemDto item);
        /// <summary>
        /// Takes the same item type as CreateListing, plus the id of the listing to change.
        /// </summary>
        Task<ApiResponse> EditListing(CarpoolCreateListingItemDto item, int id);
        Task<ApiResponse<List<CarpoolListingItemDto>>> GetCurrentActiveListings();
        Task<ApiResponse<List<CarpoolChatListItemDto>>> GetChatList();
        Task<ApiResponse<CarpoolDetailsDto>> GetListingDetails(int id);
        Task<ApiResponse> RequestToJoinListing(int id);
        Task<ApiResponse> CancelRequestToJoinListing(int id);
        Task<ApiResponse> RejectRequestToJoinListing(int id);
        Task<ApiResponse> AcceptRequestToJoinListing(int id);
        // Undefined in listing detail shouldn't be available to call this function before we have received a status remotely 
        Task<ApiResponse> CancelListing(int id);
        /// <summary>
        /// Passes updateDateTime as a DateTimeOffset along with the chat id, so the offset travels
        /// with the time.
        /// </summary>
        Task<ApiResponse<List<CarpoolChatMessageItemDto>>> GetChatMessages(int chatId, DateTimeOffset updateDateTime);
        Task<ApiResponse> SendChatMessage(int chatId, string message);
        /// <summary>
        /// Unlike SendChatMessage, this addresses a listing instead of a chat and returns an int
        /// inside the ApiResponse.
        /// </summary>
        Task<ApiResponse<int>> SendChatMessageViaListing(int listingId, string message);
        Task<ApiResponse<List<AgreementDto>>> GetAgreements();
        Task<ApiResponse> AcceptAgreement(AcceptAgreementDto acceptAgreementDto);
    }
}
