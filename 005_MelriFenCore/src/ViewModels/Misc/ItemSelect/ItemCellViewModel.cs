/*
 * One row in the item picker: display text, an image path, selection and last-row flags, the Value
 * handed back to the caller on selection, and SearchTerms matched against the search text.
 */
using System.Collections.Generic;
using MvvmCross.ViewModels;


namespace MelriFen.Core.ViewModels.Misc.ItemSelect
{
    public class ItemCellViewModel : MvxNotifyPropertyChanged
    {
        public ItemCellViewModel(object value)
        {
            Value = value;
            SearchTerms = new List<string>();
        }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        public string MainImagePath { get; set; }

        public bool IsSelected { get; set; }

        public bool IsLast { get; set; }

        public object Value { get; }

        /// <summary>
        /// Starts empty; a row with no terms never matches a non-empty search.
        /// </summary>
        public List<string> SearchTerms { get; set; }
    }
}
