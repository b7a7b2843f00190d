/*
 * Exposes two read-only city model lists, general and carpool, and a SetupCities method that takes
 * raw city DTOs.
 */
using System.Collections.Generic;
using MelriFen.Api.Dto;
using MelriFen.Core.Models;

namespace MelriFen.Core.Services.Business
{
    public interface ICityService
    {
        List<CityModel> Cities { get; }

        List<CityModel> CarpoolCities { get; }

        void SetupCities(List<CityDto> cities);
    }
}
