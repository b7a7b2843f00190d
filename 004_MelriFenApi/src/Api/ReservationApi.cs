/*
 * Wraps the reservation endpoints of a remote HTTP API behind typed async methods. Most methods
 * build a request DTO or a formatted relative URL and hand it to the inherited PostDataBaseApi or
 * GetDataBaseApi helpers, which return ApiResponse results. AttachImage is the exception: it
 * builds its own HttpClient, copies the base address and headers onto it by hand, and catches its
 * own errors. The injected headers source supplies the device type stamped into start requests and
 * the headers used for the image upload.
 */
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Net;
using System;

namespace MelriFen.Api.Api
{
    public class ReservationApi : BaseApi, IReservationApi
    {
        /// <summary>
        /// Gives the device type for the Software field of start requests, and the authorization
        /// and extra headers that AttachImage copies onto its own client.
        /// </summary>
        private readonly IApiHeaders apiHeaders;
        /// <summary>
        /// Used here only by AttachImage, to borrow the base address of the app client; the base
        /// class gets its own reference through the constructor.
        /// </summary>
        private readonly IHttpClientFactory httpClientFactory;
        /// <summary>
        /// Kept so AttachImage can log the exceptions it catches itself.
        /// </summary>
        private readonly IApiErrorHandler apiErrorHandler;

        #region Endpoints

        /// <summary>
        /// Paths are relative to the client's base address; entries containing {0} are completed
        /// with string.Format before use.
        /// </summary>
        private const string StartReservationEndpoint = "api/AssetReservation/Initialize";
        private const string ScanQrCodeToStartEndpoint = "api/AssetReservation/InitializeByLockNumber";
        private const string GetCurrentReservationEndpoint = "api/AssetReservation/GetCurrent";
        private const string OpenMobileCarLock = "api/CarsLive/Unlock";
        private const string ExtendReservationEndpoint = "api/AssetReservation/Extend/{0}";
        private const string StopReservationEndpoint = "api/AssetReservation/Stop/{0}";
        private const string PayAllEndpoint = "api/AssetReservation/PayAll";
        private const string AttachImageEndpoint = "api/AssetReservation/AttachImage/{0}";
        private const string LockAssetEndpoint = "api/AssetReservation/Lock";
        private const string UnlockAssetEndpoint = "api/AssetReservation/Unlock";
        private const string GetFuelCardsForReservationEndpoint = "api/AssetReservation/GetFuelCardsForReservation";
        private const string RepeatReservePaymentEndpoint = "api/AssetReservation/RepeatReservePayment";
        private const string GetCurrentTripPriceEndpoint = "api/AssetReservation/GetCurrentTripPrice";
        private const string SelectPricingPackageEndpoint = "api/AssetReservation/SelectPricingPackage";
        /// <summary>
        /// The id goes into the query string, so GetReservationHistoryItem(7) requests
        /// "api/AssetReservationHistory/GetReservationHistoryItem?id=7".
        /// </summary>
        private const string GetReservationHistoryItemEndpoint = "api/AssetReservationHistory/GetReservationHistoryItem?id={0}";
        private const string SendReservationHistoryDetailsEmailEndpoint = "api/AssetReservationHistory/SendHistoricalReservationDetailsEmail?reservationId={0}";
        private const string GetCurrentPackageInfoEndpoint = "api/AssetReservation/GetCurrentPackageInfo";

        #endregion

        /// <summary>
        /// The factory and error handler go to the base class and are also stored here, because
        /// AttachImage needs them outside the base helpers.
        /// </summary>
        public ReservationApi(IApiHeaders apiHeaders, IHttpClientFactory httpClientFactory, IApiErrorHandler apiErrorHandler) : base(httpClientFactory, apiErrorHandler)
        {
            this.apiErrorHandler = apiErrorHandler;
            this.apiHeaders = apiHeaders;
            this.httpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// Always posts a Reserved, Common reservation. Software is "Android" only when the device
        /// type is Android; every other device type is sent as "iOS".
        /// </summary>
        public async Task<ApiResponse<ReservationDto>> Start(int assetId, int? packageId, bool? includeFranchise, CustomPackageParametersDto customPackageParametersDto)
        {
            AssetReservationRequestDataDto assetReservationRequestDataDto = new AssetReservationRequestDataDto()
            {
                AssetId = assetId,
                PackageId = packageId,
                IncludeFranchise = includeFranchise,
                CustomPackageParameters = customPackageParametersDto,
                StartType = Enum.ReservationStartType.Reserved,
                Software = apiHeaders.GetDeviceType() == DeviceType.Android ? "Android" : "iOS",
                ReservationType = ReservationType.Common,
            };
            return await PostDataBaseApi<ReservationDto, AssetReservationRequestDataDto>(StartReservationEndpoint, assetReservationRequestDataDto);
        }

        /// <summary>
        /// The asset is identified by its lock number alone, so AssetId is sent as null. The start
        /// type is InUse and the type is DynamicParking instead of Reserved and Common.
        /// </summary>
        public async Task<ApiResponse<ReservationDto>> StartByLockNumber(string assetLockNumber)
        {
            AssetReservationRequestDataDto assetReservationRequestDataDto = new AssetReservationRequestDataDto()
            {
                AssetId = null,
                AssetLockNumber = assetLockNumber,
                StartType = Enum.ReservationStartType.InUse,
                Software = apiHeaders.GetDeviceType() == DeviceType.Android ? "Android" : "iOS",
                ReservationType = ReservationType.DynamicParking,
            };
            return await PostDataBaseApi<ReservationDto, AssetReservationRequestDataDto>(ScanQrCodeToStartEndpoint, assetReservationRequestDataDto);
        }

        public async Task<ApiResponse<ReservationDto>> GetCurrent()
        {
            return await GetDataBaseApi<ReservationDto>(GetCurrentReservationEndpoint);
        }

        /// <summary>
        /// The latitude and longitude are copied into the request body as given, and the response
        /// is read as the updated reservation.
        /// </summary>
        public async Task<ApiResponse<ReservationDto>> UnlockCar(double phoneLatitude, double phoneLongitude)
        {
            StartTripRequestDto parameters = new StartTripRequestDto()
            {
                PhoneLongitude = phoneLongitude,
                PhoneLatitude = phoneLatitude,
            };
            return await PostDataBaseApi<ReservationDto, StartTripRequestDto>(OpenMobileCarLock, parameters);
        }

        /// <summary>
        /// There is no request body and the base task is returned without await. For example,
        /// reservationId 42 posts to "api/AssetReservation/Extend/42".
        /// </summary>
        public Task<ApiResponse> Extend(int reservationId)
        {
            return PostDataBaseApi(string.Format(ExtendReservationEndpoint, reservationId));
        }

        /// <summary>
        /// The id goes into the path, the DTO is sent as the body, and the result comes back as a
        /// history entry.
        /// </summary>
        public async Task<ApiResponse<ReservationHistoryDto>> Stop(int reservationId, StopReservationDto stopReservationDto)
        {
            return await PostDataBaseApi<ReservationHistoryDto, StopReservationDto>(string.Format(StopReservationEndpoint, reservationId), stopReservationDto);
        }

        public async Task<ApiResponse<List<FuelCardsDto>>> GetFuelCardsForReservationAsync()
        {
            return await GetDataBaseApi<List<FuelCardsDto>>(GetFuelCardsForReservationEndpoint);
        }

        public Task<ApiResponse> PayAll()
        {
            return PostDataBaseApi(PayAllEndpoint);
        }

        public Task<ApiResponse> RepeatReservePayment()
        {
            return PostDataBaseApi(RepeatReservePaymentEndpoint);
        }

        public Task<ApiResponse<CurrentPricingDto>> GetCurrentTripPrice()
        {
            return GetDataBaseApi<CurrentPricingDto>(GetCurrentTripPriceEndpoint);
        }


        /// <summary>
        /// Takes ownership of fileStream and disposes it before returning, whether the upload
        /// succeeds or fails. It never throws: failures come back as a status code on the returned
        /// ApiResponse.
        /// </summary>
        public async Task<ApiResponse> AttachImage(int reservationId, FileStream fileStream, string fileName)
        {
            ApiResponse apiResponse = new ApiResponse();
            try
            {
                // Disposing here closes the caller's stream, so the caller must not use it after
                // this call.
                using (fileStream)
                using (StreamContent fileContent = new StreamContent(fileStream))
                using (MultipartFormDataContent multipartContent = new MultipartFormDataContent())
                {
                    // Produces a single part with the header "form-data; name=<fileName>". The
                    // given file name is the only identifier the part carries.
                    fileContent.Headers.ContentDisposition = ContentDispositionHeaderValue.Parse("form-data");
                    fileContent.Headers.ContentDisposition.Parameters.Add(new NameValueHeaderValue("name", fileName));
                    multipartContent.Add(fileContent);

                    // This client does not pass through the base helpers, so the base address and
                    // every header must be set on it explicitly below.
                    using (var httpClient = new HttpClient())
                    {
                        httpClient.BaseAddress = httpClientFactory.GetHttpClientForApp().BaseAddress;
                        httpClient.DefaultRequestHeaders.Authorization = apiHeaders.GetAuthenticationHeader();
                        // TryAddWithoutValidation skips header format checks and returns false
                        // instead of throwing when a value is rejected, so a rejected header is
                        // silently left out.
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation("company", apiHeaders.GetUser());
                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation("passcodeToken", apiHeaders.GetPasscodeTokenHeader());
                        // Additional headers from the headers source are added after the fixed
                        // ones, again without validation.
                        foreach (KeyValuePair<string, string> keyValue in apiHeaders.GetHeaders())
                        {
                            httpClient.DefaultRequestHeaders.TryAddWithoutValidation(keyValue.Key, keyValue.Value);
                        }

                        // The formatted relative path is resolved against the BaseAddress copied
                        // above.
                        HttpResponseMessage httpResponse = await httpClient.PostAsync(string.Format(AttachImageEndpoint, reservationId), multipartContent);
                        // The status code is recorded for every response. The message is parsed
                        // only for non-success codes, so a successful upload leaves Message as it
                        // was constructed.
                        apiResponse.SetStatusCode(httpResponse.StatusCode);
                        if (!httpResponse.IsSuccessStatusCode)
                        {
                            apiResponse.Message = await ParseErrorMessageFromBackEnd(httpResponse);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the stream, the header setup or the network, is
                // reported as InternalServerError with the exception attached, and logged with the
                // class and method name.
                apiResponse.SetStatusCode(HttpStatusCode.InternalServerError);
                apiResponse.Exception = ex;
                apiErrorHandler.LogError(ex, $"{nameof(ReservationApi)} - {nameof(AttachImage)}");
            }
            return apiResponse;
        }

        public Task<ApiResponse> Lock()
        {
            return PostDataBaseApi(LockAssetEndpoint);
        }

        public Task<ApiResponse> Unlock()
        {
            return PostDataBaseApi(UnlockAssetEndpoint);
        }

        /// <summary>
        /// Wraps the two values in a DTO without custom package parameters and posts it to the same
        /// endpoint the other overload uses.
        /// </summary>
        public async Task<ApiResponse> SelectPricingPackage(int packageId, bool franchiseIncluded)
        {
            SelectPricingPackageDto selectPricingPackageDto = new SelectPricingPackageDto()
            {
                PackageId = packageId,
                IncludeFranchise = franchiseIncluded
            };
            // ApiResponse is passed as the response data type of the generic helper.
            return await PostDataBaseApi<ApiResponse, SelectPricingPackageDto>(SelectPricingPackageEndpoint, selectPricingPackageDto);
        }

        /// <summary>
        /// Selects a package given whole, custom package parameters included.
        /// </summary>
        public async Task<ApiResponse> SelectPricingPackage(SelectPricingPackageDto selectPricingPackageDto)
        {
            return await PostDataBaseApi<ApiResponse, SelectPricingPackageDto>(SelectPricingPackageEndpoint, selectPricingPackageDto);
        }

        public async Task<ApiResponse<ReservationHistoryDto>> GetReservationHistoryItem(int id)
        {
            // The history item endpoint only needs the formatted query string.
            return await GetDataBaseApi<ReservationHistoryDto>(string.Format(GetReservationHistoryItemEndpoint, id));
        }

        /// <summary>
        /// The reservation id travels in the query string and no body DTO is given.
        /// </summary>
        public async Task<ApiResponse> SendReservationHistoryDetailsEmail(int id)
        {
            return await PostDataBaseApi<ApiResponse>(string.Format(SendReservationHistoryDetailsEmailEndpoint, id));
        }

        public async Task<ApiResponse<CurrentPackageInfoDto>> GetCurrentPackageInfo()
        {
            return await GetDataBaseApi<CurrentPackageInfoDto>(GetCurrentPackageInfoEndpoint);
        }

        /// <summary>
        /// Like Start; with startExtended the reservation starts in the extended mode (InUseExtended).
        /// </summary>
        public Task<ApiResponse<ReservationDto>> Reserve(int assetId, int? packageId, bool? includeFranchise, CustomPackageParametersDto customPackageParametersDto, bool startExtended)
        {
            // Builds the same request as Start and posts it to the same endpoint. With
            // startExtended false the request matches Start exactly; with true the StartType
            // becomes InUseExtended.
            var assetReservationRequestDataDto = new AssetReservationRequestDataDto()
            {
                AssetId = assetId,
                PackageId = packageId,
                IncludeFranchise = includeFranchise,
                CustomPackageParameters = customPackageParametersDto,
                StartType = startExtended ? Enum.ReservationStartType.InUseExtended : Enum.ReservationStartType.Reserved,
                Software = apiHeaders.GetDeviceType() == DeviceType.Android ? "Android" : "iOS",
                ReservationType = ReservationType.Common,
            };
            return PostDataBaseApi<ReservationDto, AssetReservationRequestDataDto>(StartReservationEndpoint, assetReservationRequestDataDto);
        }

        /// <summary>
        /// Paging values are interpolated directly into the query string, so skip 20 and take 10
        /// request "…GetReservationHistories?skip=20&amp;take=10".
        /// </summary>
        public Task<ApiResponse<ReservationHistoriesDto>> GetReservationsHistory(int skip, int take)
        {
            return GetDataBaseApi<ReservationHistoriesDto>($"api/AssetReservationHistory/GetReservationHistories?skip={skip}&take={take}");
        }
    }
}
