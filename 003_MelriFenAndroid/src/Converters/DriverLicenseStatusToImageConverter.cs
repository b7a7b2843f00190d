/*
 * Picks a drawable resource id, returned as a string, for a driver license. A null license gives
 * an empty string, OnReview gives the review icon, and any other status gives the device icon.
 */
using System;
using System.Globalization;
using MelriFen.Api.Dto;
using MelriFen.Api.Enum;
using MvvmCross.Converters;

namespace MelriFen.Android.Converters
{
    public class DriverLicenseStatusToImageConverter : MvxValueConverter<DriverLicenseDto, string>
    {
        protected override string Convert(DriverLicenseDto value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (value.Status == DriverLicenseStatus.OnReview)
            {
                return Resource.Drawable.ic_review.ToString();
            }

            return Resource.Drawable.ic_device.ToString();
        }
    }
}
