/*
 * One row in the saved or current-country location list, with selection and last-row flags.
 */
using MelriFen.Core.Models;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Misc.SearchAddress;

public class SearchAddressSavedLocationsViewModel
{
		public PlacePredictionItem PlacePredictionItem { get; set; }
		public bool IsSelected { get; set; }
		public bool IsLastItem { get; set; }
}
