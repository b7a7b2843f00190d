/*
 * Registration steps keyed by a phone string: start, confirm with a code, resend the code, finish
 * with email and names, or set the email or the name alone. Every call returns an untyped
 * ApiResponse, so no payload comes back through the type.
 */
using System.Threading.Tasks;
using MelriFen.Api.Models;

namespace MelriFen.Core.Services.Business
{
    public interface IRegistrationService
    {
        Task<ApiResponse> StartRegistration(string phone);

        Task<ApiResponse> ConfirmRegistration(string phone, string confirmationCode);

        Task<ApiResponse> ResendCode(string phone);

		Task<ApiResponse> FinishRegistration(string phone, string email, string firstName, string lastName);

		Task<ApiResponse> SetEmail(string phone, string email);

		Task<ApiResponse> SetName(string phone, string firstName, string lastName);
	}
}
