/*
 * Wraps one news summary record as a bindable list row for a news list that is split into
 * sections. The constructor copies the record's fields into change-notifying properties, and only
 * IsRead can be set from outside afterwards. Date and SectionName have no backing fields and are
 * computed on each read from CreatedAt and the section flags, so the CreatedAt setter raises
 * change notifications for both.
 */
using MelriFen.Api;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MvvmCross.ViewModels;
using System;
using System.Globalization;

namespace MelriFen.Core.ViewModels.Profile.News
{

    public class NewsItemViewModel : MvxViewModel
    {
        private int _id;
        private string _title;
        private string _shortDescription;
        private DateTime _createdAt;
        private bool _isRead;
        private bool _isFirstSection;
        private bool _isFirstInSection;
        private string _iconUrl;

        /// <summary>
        /// The caller places the row using the two flags; with the defaults the row gets a
        /// month-named section and is not marked as first in it.
        /// </summary>
        public NewsItemViewModel(NewsSummaryDto item, bool isFirstSection = false, bool isFirstInSection = false)
        {
            IsFirstSection = isFirstSection;
            IsFirstInSection = isFirstInSection;
            Id = item.Id;
            Title = item.Title;
            ShortDescription = item.ShortDescription;
            IsRead = item.IsNewRead;
            CreatedAt = item.CreatedAt;
            IconUrl = item.IconUrl;
        }

        public int Id
        {
            get => _id;
            private set => SetProperty(ref _id, value);
        }

        public string Title
        {
            get => _title;
            private set => SetProperty(ref _title, value);
        }

        public string ShortDescription
        {
            get => _shortDescription;
            private set => SetProperty(ref _shortDescription, value);
        }

        public DateTime CreatedAt
        {
            get => _createdAt;
            // Date and SectionName are derived from this value, so they are re-announced after
            // every assignment.
            private set
            {
                SetProperty(ref _createdAt, value);
                RaisePropertyChanged(nameof(Date));
                RaisePropertyChanged(nameof(SectionName));
            }
        }

        public bool IsRead
        {
            get => _isRead;
            set => SetProperty(ref _isRead, value);
        }

        /// <summary>
        /// The time elapsed since creation is turned into a short translated text by an extension;
        /// nothing re-raises it as time passes, only a change to CreatedAt does.
        /// </summary>
        public string Date => (SystemDateTime.Now - CreatedAt).GetTranslatedAndFormattedShort();

        /// <summary>
        /// The first section shows a translated label in upper case; other rows use the current
        /// culture's month name of CreatedAt, e.g. a row created on 14 March under an English
        /// culture gives MARCH, with no year.
        /// </summary>
        public string SectionName => IsFirstSection
                                        ? "NewsListViewModel.Newest".GetTranslated().ToUpper()
                                        : CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(CreatedAt.Month).ToUpper();

        public bool IsFirstSection
        {
            get => _isFirstSection;
            private set => SetProperty(ref _isFirstSection, value);
        }

        public bool IsFirstInSection
        {
            get => _isFirstInSection;
            private set => SetProperty(ref _isFirstInSection, value);
        }

        public string IconUrl
        {
            get => _iconUrl;
            private set => SetProperty(ref _iconUrl, value);
        }
    }
}
