/*
 * Turns a pricing package DTO into display values for one list item: a title, promotional title
 * and description localized by the current UI culture, a formatted minimal price and promotion
 * flags. Either constructor stores the DTO and currency symbol. The relocation constructor also
 * takes the start and finish cities and a default price. The text properties recompute on every
 * read, so they follow the culture in effect at that moment.
 */
using System;
using System.Globalization;
using MelriFen.Api.Dto;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;

namespace MelriFen.Core.ViewModels.Misc.PricingPackages;

public class PricingPackageItemViewModel : BaseViewModel
{
	private readonly PricingPackageDto? _pricingPackageDto;
	private readonly string _currencySymbol;
	
	private bool _isSelected;
    
	/// <summary>
	/// Title and FullDto tolerate a null DTO; IsPromotion, IsDefaultTariff, the promotional texts
	/// and MinimalPriceText dereference it and need a non-null one.
	/// </summary>
	public PricingPackageItemViewModel(PricingPackageDto? pricingPackageDto, string currencySymbol)
	{
		_pricingPackageDto = pricingPackageDto;
		_currencySymbol = currencySymbol;

	}

	/// <summary>
	/// Takes the package from the relocation DTO through CopyTo, and the cities from its start and
	/// finish zones; BreakdownLocation keeps its default.
	/// </summary>
	public PricingPackageItemViewModel(RelocationPackageDto pricingPackageDto, string currencySymbol)
	{
		_pricingPackageDto = pricingPackageDto.PricingPackage.CopyTo();
        _currencySymbol = currencySymbol;
        FinishCity = pricingPackageDto.FinishZone.City;
    StartCity = pricingPackageDto.StartZone.City;
    DefaultPackagePrice = pricingPackageDto.DefaultPackagePrice;

    }



    public string StartCity { get; set; }
    public string FinishCity { get; private set; }


    public PricingPackageDto? FullDto => _pricingPackageDto;
	
	public bool IsPromotion => _pricingPackageDto!.IsPromotion;
	public bool IsDefaultTariff => _pricingPackageDto!.IsDefaultTariff;
	public string PromotionDescription => GetPromotionalDescription();
	public PricingBreakdownLocation BreakdownLocation { get; set; }

	public string Title => GetTitle();

	public string PromotionTitle => GetPromotionalTitle();
	
	/// <summary>
	/// Interpolation formats with the current culture and two decimals, so a MinimalTripPrice of
	/// 12.5 reads "12.50" plus the symbol under English and "12,50" under Lithuanian.
	/// </summary>
	public string MinimalPriceText => $"{FullDto!.MinimalTripPrice:F2} {_currencySymbol}";

    public double? DefaultPackagePrice { get; set; }

    /// <summary>
    /// Matches only the two-letter language, so "lv-LV" picks LatvianValue. A null or empty value
    /// for the current language falls through to EnglishValue, and no title object gives an empty
    /// string.
    /// </summary>
    private string GetTitle()
	{
		if (_pricingPackageDto == null || _pricingPackageDto.Titles == null)
		{
			return string.Empty;
		}

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "lt" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Titles.LithuanianValue))
		{
			return _pricingPackageDto.Titles.LithuanianValue!;
		}
			

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "lv" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Titles.LatvianValue))
		{
			return _pricingPackageDto.Titles.LatvianValue!;
		}
			

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "et" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Titles.EstonianValue))
		{
			return _pricingPackageDto.Titles.EstonianValue!;
		}
			

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Titles.RussianValue))
		{
			return _pricingPackageDto.Titles.RussianValue!;
		}

		return _pricingPackageDto.Titles.EnglishValue!;
	}

	/// <summary>
	/// Unlike the title, a missing title object, or an empty English value when the language has no
	/// text, yields the translated default promotion title rather than an empty string.
	/// </summary>
	private string GetPromotionalTitle()
	{
		if (_pricingPackageDto!.PromotionalTitles == null)
		{
            return "PricingPackageItemViewModel.PromotionDefaultTitle".GetTranslated();
        }

        LanguageItemDto title = _pricingPackageDto.PromotionalTitles;

		switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
		{
			case "lt" when !string.IsNullOrEmpty(title.LithuanianValue):
				return title.LithuanianValue;

			case "lv" when !string.IsNullOrEmpty(title.LatvianValue):
				return title.LatvianValue;

			case "et" when !string.IsNullOrEmpty(title.EstonianValue):
				return title.EstonianValue;

			case "ru" when !string.IsNullOrEmpty(title.RussianValue):
				return title.RussianValue;

			default:
				return string.IsNullOrEmpty(title.EnglishValue) ? "PricingPackageItemViewModel.PromotionDefaultTitle".GetTranslated() : title.EnglishValue!;
		}
	}

	/// <summary>
	/// Uses the same language order and English fallback as GetTitle, but returns an empty string
	/// when the DTO has no descriptions.
	/// </summary>
	private string GetPromotionalDescription()
	{
		if (_pricingPackageDto!.Descriptions == null)
		{
			return string.Empty;
		}
			

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "lt" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Descriptions.LithuanianValue))
		{
			return _pricingPackageDto.Descriptions.LithuanianValue!;
		}
			

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "lv" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Descriptions.LatvianValue))
		{
			return _pricingPackageDto.Descriptions.LatvianValue!;
		}
			

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "et" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Descriptions.EstonianValue))
		{
			return _pricingPackageDto.Descriptions.EstonianValue!;
		}
			

		if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" &&
		    !string.IsNullOrEmpty(_pricingPackageDto.Descriptions.RussianValue))
		{
			return _pricingPackageDto.Descriptions.RussianValue!;
		}

		return _pricingPackageDto.Descriptions.EnglishValue!;
	}
}
