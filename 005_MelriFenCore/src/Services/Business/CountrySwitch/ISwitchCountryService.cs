/*
 * Fetches agreements for a given country code as a bare list, so no ApiResponse error details come
 * back.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;

namespace MelriFen.Core.Services.Business.CountrySwitch
{
    public interface ISwitchCountryService
    {
        Task<List<AgreementDto>> GetAgreements(CountryCode countryCodeFor);
    }
}
