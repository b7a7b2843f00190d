/*
 * Forwards carpool operations (listings, join requests, chat and user agreements) to the injected
 * carpool API and hands back its ApiResponse unchanged, adding no caching, checks or state of its
 * own. Each method awaits a single API call with the same arguments it received. Only
 * AcceptAgreementAsync builds a request itself, taking the identifier from the injected device
 * service, so no other member uses that service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Services.Internal;

namespace MelriFen.Core.Services.Business.Carpool
{
    public class CarpoolService : ICarpoolService
    {
        private readonly ICarpoolApi _carpoolApi;
        /// <summary>
        /// Used only to supply the device identifier when an agreement is accepted.
        /// </summary>
        private readonly IDevice _device;

        public CarpoolService(ICarpoolApi carpoolApi, IDevice device)
        {
            _carpoolApi = carpoolApi;
            _device = device;
        }

        public async Task<ApiResponse<CarpoolListingDto>> GetMainlistings()
        {
            return await _carpoolApi.GetMainListings();
        }

        public async Task<ApiResponse> CreateListing(CarpoolCreateListingItemDto item)
        {
            return await _carpoolApi.CreateListing(item);
        }

        public async Task<ApiResponse<List<CarpoolListingItemDto>>> GetCurrentActiveListings()
        {
            return await _carpoolApi.GetCurrentActiveListings();
        }

        public async Task<ApiResponse<List<CarpoolChatListItemDto>>> GetChatList()
        {
            return await _carpoolApi.GetChatList();
        }

        public async Task<ApiResponse<CarpoolDetailsDto>> GetListingDetails(int id)
        {
            return await _carpoolApi.GetListingDetails(id);
        }

        public async Task<ApiResponse> RequestToJoinListing(int id)
        {
            return await _carpoolApi.RequestToJoinListing(id);
        }

        public async Task<ApiResponse> CancelRequestToJoinListing(int id)
        {
            return await _carpoolApi.CancelRequestToJoinListing(id);
        }

        public async Task<ApiResponse> AcceptRequestToJoinListing(int id)
        {
            return await _carpoolApi.AcceptRequestToJoinListing(id);
        }

        public async Task<ApiResponse> RejectRequestToJoinListing(int id)
        {
            return await _carpoolApi.RejectRequestToJoinListing(id);
        }

        /// <summary>
        /// Editing reuses the creation DTO; the listing to change is chosen by the separate id.
        /// </summary>
        public async Task<ApiResponse> EditListing(CarpoolCreateListingItemDto item, int id)
        {
            return await _carpoolApi.EditListing(item, id);
        }

        public async Task<ApiResponse> CancelListing(int id)
        {
            return await _carpoolApi.CancelListing(id);
        }

        /// <summary>
        /// The timestamp is passed through as given; this service neither keeps nor advances it
        /// between calls.
        /// </summary>
        public async Task<ApiResponse<List<CarpoolChatMessageItemDto>>> GetChatMessages(int chatId, DateTimeOffset updateDateTime)
        {
            return await _carpoolApi.GetChatMessages(chatId, updateDateTime);
        }

        public async Task<ApiResponse> SendChatMessage(int chatId, string message)
        {
            return await _carpoolApi.SendChatMessage(chatId, message);
        }

        public async Task<ApiResponse<int>> SendChatMessageViaListing(int listingId, string message)
        {
            return await _carpoolApi.SendChatMessageViaListing(listingId, message);
        }

        public async Task<ApiResponse<List<AgreementDto>>> GetAgreements()
        {
            return await _carpoolApi.GetAgreements();
        }

        /// <summary>
        /// Takes no input from the caller: the DTO carries only the device identifier, read at the
        /// moment of the call, and the API result is returned as is, whether it succeeded or not.
        /// </summary>
        public async Task<ApiResponse> AcceptAgreementAsync()
        {
            var acceptAgreementDto = new AcceptAgreementDto
            {
                DeviceId = _device.GetDeviceId()
            };
            return await _carpoolApi.AcceptAgreement(acceptAgreementDto);
        }
    }
}
