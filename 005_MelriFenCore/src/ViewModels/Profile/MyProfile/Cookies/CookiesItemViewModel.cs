/*
 * Represents one cookie category whose checked state and "n/m" count are derived from its detail
 * items. SetChecked acts only on the Marketing category. On the first call it resolves the
 * Facebook and Firebase consent services. Only when both accept the new value does it set every
 * detail item and run UpdateCookiePreferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Internal.Platform;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile.MyProfile.Cookies;

public class CookiesItemViewModel : MvxNotifyPropertyChanged
{
	private List<CookieDetailsItemViewModel> _detailedCookies;

	private IFacebookConsents _facebookConsents;

	private IFirebaseAnalyticsConsents _firebaseAnalyticsConsents;

	[JsonIgnore]
	public string Title { get; set; }

	[JsonIgnore]
	public string SelectedTotal => $"{DetailedCookies.Count((CookieDetailsItemViewModel x) => x.IsChecked)}/{DetailedCookies.Count}";

	[JsonIgnore]
	public string Description { get; set; }

	[JsonIgnore]
	public string ExpandedDescription { get; set; }

	[JsonIgnore]
	public bool IsChecked => DetailedCookies.All((CookieDetailsItemViewModel x) => x.IsChecked);

	public CookiesType CookiesType { get; set; }

	[JsonIgnore]
	public MvxCommand OpenMoreInfo { get; set; }

	[JsonIgnore]
	public MvxCommand UpdateCookiePreferences { get; set; }

	public List<CookieDetailsItemViewModel> DetailedCookies
	{
		get
		{
			return _detailedCookies;
		}
		set
		{
			// Only replacing the list raises IsChecked and SelectedTotal; changes to single items
			// need explicit notifications like those in SetChecked.
			SetProperty(ref _detailedCookies, value, "DetailedCookies");
			RaisePropertyChanged("IsChecked");
			RaisePropertyChanged("SelectedTotal");
		}
	}

	public async Task SetChecked(bool value)
	{
		if (CookiesType != CookiesType.Marketing)
		{
			return;
		}
		if (_facebookConsents == null)
		{
			_facebookConsents = Mvx.IoCProvider?.Resolve<IFacebookConsents>();
		}
		if (_firebaseAnalyticsConsents == null)
		{
			_firebaseAnalyticsConsents = Mvx.IoCProvider?.Resolve<IFirebaseAnalyticsConsents>();
		}
		// Facebook is awaited first, and Firebase is skipped if it returns false; a service that
		// can't be resolved counts as refusal, so the items keep their state.
		if (((_facebookConsents != null) ? (await _facebookConsents.SetConsents(value)) : (await Task.FromResult(result: false))) && (_firebaseAnalyticsConsents?.SetConsents(value) ?? false))
		{
			DetailedCookies.ForEach(delegate(CookieDetailsItemViewModel x)
			{
				x.IsChecked = value;
			});
			UpdateCookiePreferences?.Execute();
			await RaisePropertyChanged("SelectedTotal");
		}
		// This is raised on success and failure alike, so bindings re-read the value derived from
		// the detail items.
		await RaisePropertyChanged("IsChecked");
	}
}
