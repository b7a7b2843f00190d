/*
 * Wraps one listing DTO for display in a list row, reading every value from it on demand and
 * formatting it there. The currency symbol is fixed at construction, so the price keeps whatever
 * symbol the caller passed, even if the country changes later.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.ViewModels.Carpool
{
    public class CarpoolListingItemViewModel
    {
        #region Readonly Members

        private readonly string _currency;
        private readonly CarpoolListingItemDto _carpoolListingItemDto;

        #endregion

        #region Cstr

        public CarpoolListingItemViewModel(CarpoolListingItemDto carpoolListingItemDto, string currency)
        {
            _currency = currency;
            _carpoolListingItemDto = carpoolListingItemDto;
        }

        #endregion

        #region Properties

        public int ListingId => _carpoolListingItemDto.Id;
        public string CarpoolDate => _carpoolListingItemDto.DepartureAtDateTime.GetCarpoolDateFormat();
        /// <summary>
        /// This uses a 24-hour clock, so a departure at 7:05 pm shows as 19:05.
        /// </summary>
        public string CarpoolTime => _carpoolListingItemDto.DepartureAtDateTime.ToString("HH:mm");
        /// <summary>
        /// The price has at most two decimals with trailing zeros dropped: 12.5 gives "12.5" and 12
        /// gives "12", each followed by a space and the symbol.
        /// </summary>
        public string CarpoolPrice => $"{_carpoolListingItemDto.Price:0.##} {_currency}";
        public string CarpoolFrom => _carpoolListingItemDto.AddressFrom;
        public string CarpoolTo => _carpoolListingItemDto.AddressTo;
        public bool IsDriver => _carpoolListingItemDto.IsDriver;
        public string DriverName => _carpoolListingItemDto.DriverName;
        /// <summary>
        /// A null seat count shows "-"; otherwise the count fills the translated format string.
        /// HasRemainingSeats uses the same null test.
        /// </summary>
        public string RemainingSeats => _carpoolListingItemDto.RemainingSeats == null ? "-" : string.Format("CarpoolFindListingViewModel.RemainingSeats".GetTranslated(), _carpoolListingItemDto.RemainingSeats);
        public bool HasRemainingSeats => _carpoolListingItemDto.RemainingSeats is not null;
        /// <summary>
        /// Vehicles of the MelriFen type show a translated fixed label instead of their own
        /// description.
        /// </summary>
        public string VehicleDescription => _carpoolListingItemDto.VehicleType == CarpoolVehicleTypeEnum.MelriFen 
            ? "MyCarpoolListingViewModel.MelrifenCar".GetTranslated() 
            : _carpoolListingItemDto.VehicleDescription;

        #endregion
    }
}
