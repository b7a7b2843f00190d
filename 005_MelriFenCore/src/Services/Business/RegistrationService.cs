/*
 * A pass-through layer over IRegistrationApi. Every method forwards its arguments unchanged and
 * returns the API task as it is, adding no state, checks or error handling. The phone number is
 * passed to every step of the flow.
 */
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business
{
    /// <summary>
    /// Phone registration flow, passed on to the registration API.
    /// </summary>
    public class RegistrationService : IRegistrationService
    {
        private readonly IRegistrationApi _registrationApi;

        public RegistrationService(IRegistrationApi registrationApi)
        {
            _registrationApi = registrationApi;
        }

        public Task<ApiResponse> StartRegistration(string phone)
        {
            // The task is returned without await, so any failure reaches the caller exactly as the
            // API produced it.
            return _registrationApi.StartRegistration(phone);
        }

        public Task<ApiResponse> ConfirmRegistration(string phone, string confirmationCode)
        {
            return _registrationApi.ConfirmRegistration(phone, confirmationCode);
        }

        public Task<ApiResponse> ResendCode(string phone)
        {
            return _registrationApi.ResendCode(phone);
        }

        public Task<ApiResponse> FinishRegistration(string phone, string email, string firstName, string lastName)
        {
            return _registrationApi.FinishRegistration(phone, email, firstName, lastName);
        }

        public Task<ApiResponse> SetEmail(string phone, string email)
        {
            return _registrationApi.SetEmail(phone, email);
        }

        public Task<ApiResponse> SetName(string phone, string firstName, string lastName)
        {
            return _registrationApi.SetName(phone, firstName, lastName);
        }
    }
}
