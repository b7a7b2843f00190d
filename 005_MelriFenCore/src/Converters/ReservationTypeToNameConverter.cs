/*
 * Turns a reservation into a display name, returning an empty string for a null reservation.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MvvmCross.Converters;
using System;
using System.Globalization;

namespace MelriFen.Core.Converters
{
    public class ReservationTypeToNameConverter : MvxValueConverter<ReservationDto, string>
    {
        protected override string Convert(ReservationDto value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            string reservationName = string.Empty;

            // The full name is shown only when a number plate is also present. For example, a name
            // with an empty plate still gives an empty string.
            if (!string.IsNullOrEmpty(value.FullName) && !string.IsNullOrEmpty(value.NumberPlate))
            {
                reservationName = value.FullName;
            }

            return reservationName;
        }
    }
}
