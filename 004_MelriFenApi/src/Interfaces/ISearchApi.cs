/*
 * Searches companies by a code string and returns the matching CompanySearchDto items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;

namespace MelriFen.Api.Interfaces
{
    public interface ISearchApi
    {
        Task<ApiResponse<List<CompanySearchDto>>> GetCompanies(string codeToSearch);
    }
}
