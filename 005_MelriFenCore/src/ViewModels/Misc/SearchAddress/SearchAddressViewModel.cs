/*
 * Lets the user pick a destination, either an address or, in city mode, a city, and returns it to
 * the caller as a PlacePredictionItem. Prepare reads the navigation parameter and, for addresses,
 * the last chosen place saved in Preferences. Initialize then fills the other-country city lists,
 * builds the current-country list with that saved place on top, and decides whether "my location"
 * starts checked. Typing into SearchAddressText drives delayed lookups through IDistanceService,
 * and each new lookup cancels the one before it through a shared CancellationTokenSource. Each
 * selection closes the screen with the chosen item, and going back returns the preselected row or
 * null.
 */
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Distance;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Misc.SearchAddress
{
	public class SearchAddressViewModel : BaseViewModel<SearchAddressViewModel.NavParameter, PlacePredictionItem>
	{
		public class NavParameter : BaseNavParameter
		{
			/// <summary>
			/// The last search text is used to preselect a matching row, and the location type
			/// chooses between city mode and address mode.
			/// </summary>
			public NavParameter(string lastSearchAddressText, LocationType locationType, string nameForNavResult) :
				base(nameForNavResult)
			{
				LocationType = locationType;
				LastSearchAdressText = lastSearchAddressText;
			}

			public LocationType LocationType { get; set; }
			public string LastSearchAdressText { get; set; }
		}

		/// <summary>
		/// Preferences key whose value is the JSON of the last address picked in address mode;
		/// Prepare reads it back on the next address-mode opening.
		/// </summary>
		private const string PreviousLocationKey = "previous_location";

		private readonly ICityService _cityService;
		private readonly ICountryManager _countryManager;
		private readonly IDistanceService _distanceService;

		/// <summary>
		/// Text of four or more characters starts a lookup; for example, "Main" queries, while
		/// "Mai" cancels any pending lookup.
		/// </summary>
		private const int MinimumTextLengthForSearchQuery = 4;
		private IList<PlacePredictionItem> _suggestions;
		private PlacePredictionItem _previousLocationText;
		/// <summary>
		/// Belongs to the lookup in flight; GetSuggestions replaces it on each call and sets it to
		/// null once a lookup has finished.
		/// </summary>
		private CancellationTokenSource _suggestionsCts;
		private bool _isSearchStarted;
		/// <summary>
		/// Set only in Prepare for LocationType.City; it hides the other-country lists and "my
		/// location", and switches lookups and the city source to their city variants.
		/// </summary>
		private bool _isCitySearchMode;
		private bool _isMyLocationChecked;
		private string _lastSearchAdressText;
		private string _searchAddressText = "";

		public SearchAddressViewModel(ICityService cityService, IDistanceService distanceService,
			ICountryManager countryManager)
		{
			_cityService = cityService;
			_countryManager = countryManager;
			_distanceService = distanceService;

			LithuaniaCities = new List<SearchCityModel>();
			EstonianCities = new List<SearchCityModel>();
			LatvianCities = new List<SearchCityModel>();

			CurrentCountryCities = new List<SearchAddressSavedLocationsViewModel>();

			ClearSuggestionsCommand = new MvxCommand(ClearSearchTextAndSuggestions);
			SelectAddressCommand = new MvxCommand<PlacePredictionItem>(SelectAddressCommandBehavior);
			CityItemSelectedCommand =
				new MvxAsyncCommand<SearchCityModel>(CityItemSelectedCommandBehavior);
			SelectCurrentCountryCityCommand = new MvxCommand<SearchAddressSavedLocationsViewModel>(
				SelectCurrentCountryCityCommandBehavior);
		}


		public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

		public IList<PlacePredictionItem> Suggestions
		{
			get => _suggestions;
			private set
			{
				_suggestions = value;
				RaisePropertyChanged();
			}
		}

		public List<SearchAddressSavedLocationsViewModel> CurrentCountryCities { get; set; }

		public List<SearchCityModel> LithuaniaCities { get; set; }

		public List<SearchCityModel> EstonianCities { get; set; }

		public List<SearchCityModel> LatvianCities { get; set; }

		/// <summary>
		/// These are false in city mode because LoadAllCities does not run then, and false for the
		/// current country, whose list LoadAllCities leaves empty.
		/// </summary>
		public bool IsLithuanianCitiesVisible => !_isCitySearchMode && LithuaniaCities.Any();
		public bool IsLatvianCitiesVisible => !_isCitySearchMode && LatvianCities.Any();
		public bool IsEstonianCitiesVisible => !_isCitySearchMode && EstonianCities.Any();

		public IMvxCommand<SearchCityModel> CityItemSelectedCommand { get; private set; }
		public IMvxCommand ClearSuggestionsCommand { get; private set; }
		public IMvxCommand SelectAddressCommand { get; private set; }
		public IMvxCommand SelectCurrentCountryCityCommand { get; private set; }

		public bool IsMyLocationChecked
		{
			// Reads false in city mode whatever value was stored.
			get => !_isCitySearchMode && _isMyLocationChecked;
			set => SetProperty(ref _isMyLocationChecked, value);
		}

		public bool IsSearchStarted
		{
			get => _isSearchStarted;
			set => SetProperty(ref _isSearchStarted, value);
		}

		public string SearchAddressText
		{
			get => _searchAddressText;
			set
			{
				_searchAddressText = value;

				// The lookup is started without being awaited, so the setter returns right away
				// and results arrive later through Suggestions.
				if (value.Length >= MinimumTextLengthForSearchQuery)
				{
					GetSuggestions(value);
				}
				else
				{
					// Shorter text stops a pending lookup, so results for longer, older text do
					// not show up.
					_suggestionsCts?.Cancel();
					if (value.Length > 0)
					{
						// Only the one-to-three-character path sets this flag here;
						// ClearSearchTextAndSuggestions resets it.
						IsSearchStarted = true;
					}
				}

				RaisePropertyChanged();
			}
		}

		private async Task GetSuggestions(string searchText)
		{
			// The previous source is cancelled before it is disposed, so an older lookup still
			// waiting in Task.Delay ends with OperationCanceledException, which is caught below.
			_suggestionsCts?.Cancel();
			_suggestionsCts?.Dispose();
			_suggestionsCts = new CancellationTokenSource();
			var token = _suggestionsCts.Token;

			if (string.IsNullOrEmpty(searchText))
			{
				ClearSuggestions();
				return;
			}

			// Returns early when the setter was bypassed and the text is too short to query.
			if (searchText.Length < MinimumTextLengthForSearchQuery) return;

			// With no network the method returns before clearing, so the previous suggestions stay
			// on screen.
			if (NetworkService.IsNetworkAvailable is false) return;

			try
			{
				ClearSuggestions();
				// A 500 ms pause before querying: if another keystroke arrives within that time,
				// this token is cancelled, the delay throws and the call ends silently.
				await Task.Delay(500, token);
				if (token.IsCancellationRequested is false)
				{
					if (_isCitySearchMode)
					{
						Suggestions = await _distanceService.GetLocationsByCityAsync(searchText, _suggestionsCts.Token);
					}
					else
					{
						Suggestions =
							await _distanceService.GetLocationsByAddressAsync(searchText, _suggestionsCts.Token);
					}

					// The token comparison makes sure only this call's own source is released, and
					// not one that a newer keystroke has already put in the field.
					if (_suggestionsCts is not null && _suggestionsCts.Token == token)
					{
						_suggestionsCts.Cancel();
						_suggestionsCts.Dispose();
						_suggestionsCts = null;
					}
				}
			}
			catch (OperationCanceledException)
			{
			}
		}

		private void SelectAddressCommandBehavior(PlacePredictionItem selectedAddress)
		{
			if (selectedAddress is not null)
			{
				// Only address-mode picks are saved; city picks are never written to Preferences.
				if (_isCitySearchMode is false)
				{
					// The selection is overwritten on every pick, so only the most recent address
					// is kept.
					Preferences.Set(PreviousLocationKey, JsonSerializer.Serialize(selectedAddress));
				}

				EventTracker.PriceEstimationDestinationEntered();
				CloseWithResult(selectedAddress);
			}
		}

		private void SelectCurrentCountryCityCommandBehavior(SearchAddressSavedLocationsViewModel arg)
		{
			EventTracker.PriceEstimationDestinationEntered();
			// The row's PlacePredictionItem is returned as it is; nothing is saved to Preferences.
			CloseWithResult(arg.PlacePredictionItem);
		}

		private void ClearSuggestions()
		{
			Suggestions = new List<PlacePredictionItem>();
		}

		private void ClearSearchTextAndSuggestions()
		{
			Suggestions = new List<PlacePredictionItem>();
			// Setting the text to "" goes through the setter, which cancels any pending lookup
			// before IsSearchStarted is cleared.
			SearchAddressText = "";
			IsSearchStarted = false;
		}

		private async Task CityItemSelectedCommandBehavior(SearchCityModel arg)
		{
			EventTracker.PriceEstimationDestinationEntered();

			// The result is built from the city's name and place id only; other
			// PlacePredictionItem fields stay at their defaults.
			await CloseWithResult(new PlacePredictionItem
			{
				Title = arg.Name,
				PlaceId = arg.PlaceId
			});
		}

		/// <summary>
		/// Prepare has already run, so _isCitySearchMode is set by now.
		/// </summary>
		public override async Task Initialize()
		{
			if (_isCitySearchMode is false)
			{
				LoadAllCities();
			}

			// The current-country list must exist before LoadPreviousSearches, which inserts the
			// saved place at index 0 and searches the whole list for the last search text.
			LoadCurrentCountryCities();
			if (_isCitySearchMode is false)
			{
				await LoadPreviousSearches();
			}

			await base.Initialize();
		}

		private async Task LoadPreviousSearches()
		{
			// This row sits above the current-country cities; IsLastItem stays on the existing
			// last row.
			if (_previousLocationText is not null)
				CurrentCountryCities.Insert(0,
					new SearchAddressSavedLocationsViewModel
					{
						PlacePredictionItem = _previousLocationText
					});

			if (string.IsNullOrEmpty(_lastSearchAdressText) is false)
			{
				// The first row whose Title equals the passed-in text is marked; for example, a
				// last search of "Riga" selects the city row titled "Riga" if one is listed.
				var lastSelected =
					CurrentCountryCities.FirstOrDefault(x => x.PlacePredictionItem.Title == _lastSearchAdressText);
				if (lastSelected is not null)
				{
					lastSelected.IsSelected = true;
				}
			}

			// "My location" is offered only when no row is preselected, and then only if location
			// permission is granted.
			var canEnableMyLocation = CurrentCountryCities.Any(x => x.IsSelected) is false;

			if (canEnableMyLocation)
			{
				canEnableMyLocation = await PermissionsHelper.CheckLocationPermission();
			}

			if (canEnableMyLocation)
			{
				IsMyLocationChecked = true;
			}
		}

		/// <summary>
		/// Address mode lists Cities and city mode lists CarpoolCities, each filtered to the
		/// current country; rows are appended, and this runs once from Initialize.
		/// </summary>
		private void LoadCurrentCountryCities()
		{
			List<CityModel> cities = new();
			if (_isCitySearchMode is false)
			{
				cities = _cityService.Cities
					.Where(x => x.CountryCode == _countryManager.CurrentCountry)
					.ToList();
			}
			else
			{
				cities = _cityService.CarpoolCities
					.Where(x => x.CountryCode == _countryManager.CurrentCountry)
					.ToList();
			}

			cities.ForEach(x =>
			{
				CurrentCountryCities.Add(new SearchAddressSavedLocationsViewModel
				{
					PlacePredictionItem = new PlacePredictionItem
					{
						Title = x.Name,
						PlaceId = x.PlaceId
					}
				});
			});

			if (CurrentCountryCities is not null && CurrentCountryCities.Any())
			{
				// Only the final row gets IsLastItem.
				CurrentCountryCities.Last().IsLastItem = true;
			}
		}

		/// <summary>
		/// Fills one list for each of LT, LV and EE except the current country. For example, with
		/// the current country LV, the Lithuanian and Estonian lists are filled and the Latvian
		/// list stays empty.
		/// </summary>
		private void LoadAllCities()
		{
			if (_countryManager.CurrentCountry != CountryCode.LT)
			{
				_cityService.Cities
					.Where(x => x.CountryCode == CountryCode.LT)
					.ToList()
					.ForEach(x =>
					{
						LithuaniaCities.Add(new SearchCityModel
						{
							Name = x.Name,
							IconName = x.SearchIconUrl,
							CountryCode = CountryCode.LT,
							PlaceId = x.PlaceId,
						});
					});

				if (LithuaniaCities is not null && LithuaniaCities.Any())
				{
					LithuaniaCities.Last().IsLastItem = true;
				}
			}

			if (_countryManager.CurrentCountry != CountryCode.LV)
			{
				_cityService.Cities
					.Where(x => x.CountryCode == CountryCode.LV)
					.ToList()
					.ForEach(x =>
					{
						LatvianCities.Add(new SearchCityModel
						{
							Name = x.Name,
							IconName = x.SearchIconUrl,
							CountryCode = CountryCode.LV,
							PlaceId = x.PlaceId
						});
					});

				if (LatvianCities is not null && LatvianCities.Any())
				{
					LatvianCities.Last().IsLastItem = true;
				}
			}

			if (_countryManager.CurrentCountry != CountryCode.EE)
			{
				_cityService.Cities
					.Where(x => x.CountryCode == CountryCode.EE)
					.ToList()
					.ForEach(x =>
					{
						EstonianCities.Add(new SearchCityModel
						{
							Name = x.Name,
							IconName = x.SearchIconUrl,
							CountryCode = CountryCode.EE,
							PlaceId = x.PlaceId
						});
					});

				if (EstonianCities is not null && EstonianCities.Any())
				{
					EstonianCities.Last().IsLastItem = true;
				}
			}
		}


		protected override Task BackCommandBehaviour()
		{
			// Going back still returns the row preselected from the last search; with no selected
			// row the caller receives null.
			if (CurrentCountryCities.Any(x => x.IsSelected))
			{
				CloseWithResult(CurrentCountryCities
					.Where(x => x.IsSelected)
					?.First()
					.PlacePredictionItem);
			}
			else
			{
				CloseWithResult(null);
			}

			return Task.FromResult(true);
		}

		public override void Prepare(NavParameter navParam)
		{
			NameForNavResult = navParam.NameForNavResult;

			// Any LocationType other than City or Address leaves address mode with no saved place
			// and no last search text.
			if (navParam.LocationType == LocationType.City)
			{
				_isCitySearchMode = true;
			}
			else if (navParam.LocationType == LocationType.Address)
			{
				// An empty or missing preference gives a null previous location, so no saved row
				// is inserted.
				var previousLocationTextSerialized = Preferences.Get(PreviousLocationKey, "");
				_previousLocationText = string.IsNullOrEmpty(previousLocationTextSerialized)
					? null
					: JsonSerializer.Deserialize<PlacePredictionItem>(previousLocationTextSerialized);

				_lastSearchAdressText = navParam.LastSearchAdressText;
			}
		}
	}
}
