using System.Threading.Tasks;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface IRegistrationApi
    {
        /// <summary>
        ///     Provided phone number to be used as username and send code for confirmation.
        /// </summary>
        /// <returns>Actual process.</returns>
        Task<ApiResponse> StartRegistration(string phone);

        /// <summary>
        ///     This data has been received on device by SMS.
        /// </summary>
        /// <returns>Actual process.</returns>
        Task<ApiResponse> ConfirmRegistration(string phone, string confirmationCode);

        /// <summary>
        ///     Resends code to start registration.
        /// </summary>
        /// <returns>Actual process.</returns>
        Task<ApiResponse> ResendCode(string phone);

        /// <summary>
        ///     If provided phone number is verified, make registration completed.
        /// </summary>
        /// <returns>Actual process.</returns>
        Task<ApiResponse> FinishRegistration(
            string phone,
            string email,
            string firstName,
            string lastName);

        Task<ApiResponse> SetEmail(string phone, string email);

        Task<ApiResponse> SetName(string phone, string firstName, string lastName);
    }
}
