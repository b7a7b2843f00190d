/*
 * A view model for one reservation row in a trip history list, where all display text is computed
 * once in the constructor from the reservation and a currency symbol. The month-based SectionName
 * is the header the row belongs to. The two first-position flags are taken from the caller, not
 * derived here. Every setter is private, so a row's values are fixed after construction.
 */
using System;
using System.Globalization;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.MyTrips
{
    public class MyTripsItemViewModel : MvxViewModel
    {
        private string _fullName;
        private string _startDateTimeFormatted;
        private string _totalPrice;
        private string _sectionName;
        private bool _isFirstSection;
        private bool _isFirstInSection;
        private ReservationHistoriesItemDto _item;

        public MyTripsItemViewModel(ReservationHistoriesItemDto item, string currencySymbol, bool isFirstSection = false, bool isFirstInSection = false)
        {
            Item = item;
            IsFirstSection = isFirstSection;
            IsFirstInSection = isFirstInSection;
            // The month name comes from the current culture and is upper-cased, so a start in
            // March gives "MARCH" under an English culture.
            SectionName = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(item.StartDateTime.Month).ToUpper();

            // Only earlier years get the year appended, after two spaces, so reservations from the
            // current year show the month alone.
            if (item.StartDateTime.Year < Api.SystemDateTime.Now.Year)
                SectionName += string.Format("  {0}", item.StartDateTime.Year);

            FullName = item.FullName;
            StartDateTimeFormatted = item.StartDateTime.MakeShortFormatWithHour();
            // The price is joined as amount, translated "from" text and currency symbol, with
            // single spaces between them. For example, 120 and "€" give "120 <translated From> €".
            // The amount uses the current culture's number format.
            TotalPrice = $"{item.TotalPriceVat} " + Texts.From.GetTranslated() + $" {currencySymbol}";
        }

        public string FullName
        {
            get => _fullName;
            private set => SetProperty(ref _fullName, value, nameof(FullName));
        }

        public string StartDateTimeFormatted
        {
            get => _startDateTimeFormatted;
            private set
            {
                // Besides its own change, this setter also raises a change notification for
                // SectionName.
                SetProperty(ref _startDateTimeFormatted, value, nameof(StartDateTimeFormatted));
                RaisePropertyChanged(nameof(SectionName));
            }
        }

        public string TotalPrice
        {
            get => _totalPrice;
            private set => SetProperty(ref _totalPrice, value, nameof(TotalPrice));
        }

        public string SectionName
        {
            get => _sectionName;
            private set => SetProperty(ref _sectionName, value, nameof(SectionName));
        }

        public bool IsFirstSection
        {
            get => _isFirstSection;
            private set => SetProperty(ref _isFirstSection, value, nameof(IsFirstSection));
        }

        public bool IsFirstInSection
        {
            get => _isFirstInSection;
            private set => SetProperty(ref _isFirstInSection, value, nameof(IsFirstInSection));
        }

        public ReservationHistoriesItemDto Item
        {
            get => _item;
            // Unlike the other properties, this setter raises no change notification, so bindings
            // only see the value assigned in the constructor.
            private set => _item = value;
        }
    }
}
