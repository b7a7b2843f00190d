/*
 * Maps the two package DTOs onto the PricingPackageDto used for display, and returns null for null
 * input. The matrix mapping carries the id, the texts and the promotion flag, while the custom
 * mapping carries only prices and allowances.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.Extensions
{
    /// <summary>
    /// Copies the packages of the package matrix and of the custom package calculator into the
    /// PricingPackageDto that the package item shows. Missing numbers become 0.
    /// </summary>
    public static class PricingPackageExtensions
    {
        public static PricingPackageDto CopyTo(this PricingPackagesPackageDto package)
        {
            if (package == null)
            {
                return null;
            }

            // Both title sets are filled from PromotionTitle, and IsPromotion is true exactly when
            // that title is non-empty. Missing numbers become 0 through GetValueOrDefault, and
            // PurchasePrice is cast to decimal. ExtraHourPrice and ExtraDayPrice are copied as
            // they are, so a missing value stays missing.
            return new PricingPackageDto
            {
                PackageId = package.PackageId.GetValueOrDefault(),
                Titles = InAllLanguages(package.PromotionTitle),
                PromotionalTitles = InAllLanguages(package.PromotionTitle),
                Descriptions = InAllLanguages(package.Description),
                PurchasePrice = (decimal)package.PurchasePrice.GetValueOrDefault(),
                IncludedMinutes = package.IncludedMinutes.GetValueOrDefault(),
                IncludedKm = package.IncludedKm.GetValueOrDefault(),
                ExtraKmPrice = package.ExtraKmPrice.GetValueOrDefault(),
                ExtraMinutePrice = package.ExtraMinutePrice.GetValueOrDefault(),
                ExtraHourPrice = package.ExtraHourPrice,
                ExtraDayPrice = package.ExtraDayPrice,
                FranchisePrice = package.FranchisePrice.GetValueOrDefault(),
                IsPromotion = !string.IsNullOrEmpty(package.PromotionTitle),
            };
        }

        /// <summary>
        /// The matrix sends each text once, already in the user's language.
        /// </summary>
        private static LanguageItemDto InAllLanguages(string text)
        {
            // The same text goes into all five language slots, so whichever language the display
            // picks, it finds this text.
            return new LanguageItemDto
            {
                EnglishValue = text,
                LithuanianValue = text,
                LatvianValue = text,
                EstonianValue = text,
                RussianValue = text
            };
        }

        public static PricingPackageDto CopyTo(this CustomPricingPackageDto package)
        {
            if (package == null)
            {
                return null;
            }

            // PackageId, the texts and IsPromotion are not set here and keep their defaults;
            // PackagePrice supplies PurchasePrice.
            return new PricingPackageDto
            {
                PurchasePrice = (decimal)package.PackagePrice.GetValueOrDefault(),
                IncludedMinutes = package.IncludedMinutes.GetValueOrDefault(),
                IncludedKm = package.IncludedKm.GetValueOrDefault(),
                ExtraKmPrice = package.ExtraKmPrice.GetValueOrDefault(),
                ExtraMinutePrice = package.ExtraMinutePrice.GetValueOrDefault(),
                ExtraHourPrice = package.ExtraHourPrice,
                ExtraDayPrice = package.ExtraDayPrice,
                FranchisePrice = package.FranchisePrice.GetValueOrDefault(),
            };
        }
    }
}
