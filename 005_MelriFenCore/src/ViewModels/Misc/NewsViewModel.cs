/*
 * Shows one news item as a pop-over and turns its optional action into navigation elsewhere in the
 * app. Prepare copies the item's fields into bindable properties and passes its Id to the news
 * service as read. ActionCommand then closes this screen with a bool result and routes by
 * NewsAction, switching a main tab and then navigating or publishing a message. ChangeLanguage
 * works differently: it keeps the screen open, listens for a navigation result and opens a
 * language picker filled by GetItemsLoadFunction. OnSelectLanguageNavigationResult then applies
 * the chosen culture and closes with false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.Language;
using MelriFen.Core.Services.Internal.Drawer;
using MelriFen.Core.ViewModels.Profile;
using MelriFen.Core.ViewModels.Profile.TripHistory;
using MelriFen.Core.ViewModels.Profile.Payments;
using MelriFen.Core.ViewModels.Profile.Discounts;
using MelriFen.Core.ViewModels.Misc.ItemSelect;
using Microsoft.Maui.ApplicationModel;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using MelriFen.Core.ViewModels.Profile.DriverLicense;

namespace MelriFen.Core.ViewModels.Misc;

public class NewsViewModel : BaseViewModel<NewsViewModel.NavParameter, bool>
{
    /// <summary>
    /// Navigation input: the news item to show, plus the name handed to the base parameter, which
    /// Prepare copies to NameForNavResult to tag this screen's result.
    /// </summary>
    public class NavParameter : BaseNavParameter
    {
        public NavParameter(NewsItemDto newsItemDto, string nameForNavResult) : base(nameForNavResult)
        {
            NewsItemDto = newsItemDto;
        }
        public NewsItemDto NewsItemDto { get; set; }
    }

    private readonly INewsService _newsService;
    private readonly IUserProfileService _userProfileService;
    private readonly ILanguageService _languageService;

    public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

    private string _text;
    private string _title;
    private string _imageUrl;
    /// <summary>
    /// Not bindable; only the Route action reads it, opening it in the external browser.
    /// </summary>
    private string _newsActionUrl;
    private NewsAction? _newsAction;

    public NewsViewModel(
        INewsService newsService,
        IUserProfileService userProfileService,
        ILanguageService languageService)
    {
        _newsService = newsService;
        _userProfileService = userProfileService;
        _languageService = languageService;

        ActionCommand = new MvxAsyncCommand(ActionCommandBehavior);
    }

    public string Title
    {
        get => _title;
        set
        {
            _title = value;
            RaisePropertyChanged(() => Title);
        }
    }

    public string ImageUrl
    {
        get => _imageUrl;
        set
        {
            _imageUrl = value;
            RaisePropertyChanged(() => ImageUrl);
        }
    }

    public string Text
    {
        get => _text;
        set
        {
            _text = value;
            RaisePropertyChanged(() => Text);
        }
    }

    public NewsAction? NewsAction
    {
        get => _newsAction;
        set
        {
            _newsAction = value;
            RaisePropertyChanged(() => NewsAction);
            // IsActionVisible is derived from NewsAction and has no setter, so it must be raised
            // here or the action button would not update.
            RaisePropertyChanged(() => IsActionVisible);
        }
    }

    public MvxAsyncCommand ActionCommand { get; private set; }

    public bool IsActionVisible => NewsAction.HasValue;

    /// <summary>
    /// The parameter and its NewsItemDto must be non-null. MarkAsRead gets the item Id and is not
    /// awaited here.
    /// </summary>
    public override void Prepare(NavParameter parameter)
    {
        base.Prepare();

        NameForNavResult = parameter.NameForNavResult;

        Title = parameter.NewsItemDto.Title;
        ImageUrl = parameter.NewsItemDto.PictureUrl;
        Text = parameter.NewsItemDto.Description;
        NewsAction = parameter.NewsItemDto.NewsAction;
        _newsActionUrl = parameter.NewsItemDto.NewsActionUrl;

        _newsService.MarkAsRead(parameter.NewsItemDto.Id);
    }

    private async Task ActionCommandBehavior()
    {
        // With no action the command does nothing and the screen stays open.
        if (NewsAction == null)
        {
            return;
        }

        // Every action except ChangeLanguage closes this screen first. The result is true only for
        // None, ShowList, Statistics2 and DriversLicenses and false for all others. For example,
        // Discounts closes with false and then still opens DiscountsViewModel below.
        if (NewsAction != MelriFen.Api.Dto.Enum.NewsAction.ChangeLanguage)
        {
            await CloseWithResult(NewsAction == MelriFen.Api.Dto.Enum.NewsAction.None ||
                                  NewsAction == MelriFen.Api.Dto.Enum.NewsAction.ShowList ||
                                  NewsAction == MelriFen.Api.Dto.Enum.NewsAction.Statistics2 ||
                                  NewsAction == MelriFen.Api.Dto.Enum.NewsAction.DriversLicenses);
        }

        // On Android a 100 ms pause follows the close before the switch navigates.
        if (App.RuntimePlatform == RuntimePlatform.Android)
        {
            await Task.Delay(100);
        }

            // The switch still runs after the close. Most cases switch the main tab first and then
            // push a screen on top. Statistics2 and DriversLicenses only switch to Profile and
            // Driving does nothing. Values with no case of their own, None among them, switch to
            // Map.
            switch (NewsAction)
            {
                case MelriFen.Api.Dto.Enum.NewsAction.Driving:
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.Statistics:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await Navigation.Navigate<TripHistoryViewModel>();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.ChangeCard:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await Navigation.Navigate<PaymentsViewModel>();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.PaymentList:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await Navigation.Navigate<PaymentsViewModel>();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.AddDriversLicense:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await NavigateToDriversLicenseNewsAction();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.ShowList:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
                    // Another 100 ms passes after switching to Map before the radar drawer is
                    // asked to open half way.
                    await Task.Delay(100);
                    CommonService.Messenger.Publish(new RadarDrawerStateChangedMessage(this, DrawerState.HalfOpened));
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.Discounts:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await Navigation.Navigate<DiscountsViewModel>();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.DiscountsBusiness:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await Navigation.Navigate<DiscountsViewModel>();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.Referral:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await Navigation.Navigate<ReferralViewModel>();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.Statistics2:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.DriversLicenses:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.ChangeLanguage:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);

                    // The subscription is stored in the base class's NavigationResultMessageToken
                    // and its handler runs on a thread-pool thread. It is set up before the picker
                    // opens, because the chosen item comes back as a messenger message and not
                    // from the Navigate call.
                    NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<object>>(async navigationResultMessage => { await OnSelectLanguageNavigationResult(navigationResultMessage); });

                    // ClassName is passed as the result name, and OnSelectLanguageNavigationResult
                    // checks the returned NameFor against it.
                    await Navigation.Navigate<ItemSelectViewModel, ItemSelectViewModel.NavParameter>(new ItemSelectViewModel.NavParameter(
                        ItemSelectItemType.Country,
                        GetItemsLoadFunction(),
                        LanguageExtensions.GetTranslated("ItemSelectViewModel.TitleChangeLanguage"),
                        string.Empty,
                        string.Empty,
                        ClassName));
                    
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.Loyalty:
                    // Company users get no navigation. Because Loyalty is not ChangeLanguage, the
                    // screen has already closed with false at this point.
                    if (CommonService.AuthorizeService.CurrentUser.IsCompany)
                    {
                        return;
                    }

                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Profile);
                    await Navigation.Navigate<LoyaltyDetailsViewModel>();
                    break;
                case MelriFen.Api.Dto.Enum.NewsAction.Route:
                    // Without a URL the Route action ends after the close and opens nothing.
                    // Otherwise an 800 ms wait comes before the URL opens outside the app.
                    if (string.IsNullOrEmpty(_newsActionUrl))
                    {
                        return;
                    }

                    await Task.Delay(800);
                    await Browser.OpenAsync(_newsActionUrl, BrowserLaunchMode.External);
                    break;
                default:
                    MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
                    break;
            }
    }

    private async Task NavigateToDriversLicenseNewsAction()
    {
        // The drivers-license screen opens only after the base profile loads. If the call fails or
        // its result is null, the response goes to the notification service and navigation is
        // skipped.
        var baseProfileDataResponse = await _userProfileService.GetBase();
        if (!baseProfileDataResponse.Success || baseProfileDataResponse.Result == null)
        {
            await CommonService.NotificationService.ErrorAsync(baseProfileDataResponse);
            return;
        }

        await Navigation.Navigate<DriverLicenseViewModel>();
    }

    /// <summary>
    /// Runs for every NavigationResultMessage&lt;object&gt; while subscribed. It returns early when
    /// the base class's OnNavigationResultMessage rejects the message's NameFor.
    /// </summary>
    private async Task OnSelectLanguageNavigationResult(NavigationResultMessage<object> navigationResultMessage)
    {
        if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
        {
            return;
        }

        // Only a CultureInfo parameter changes the language. The flag passed along is true unless
        // the status is LoggedIn or LoggedInWithPasscode.
        if (navigationResultMessage.Parameter is System.Globalization.CultureInfo selectedCultureInfo)
        {
            var isCurrentStateLoggedOut = CommonService.AuthorizeService.Status != AuthStatus.LoggedIn && CommonService.AuthorizeService.Status != AuthStatus.LoggedInWithPasscode;

            await _languageService.SetAppLanguage(selectedCultureInfo, isCurrentStateLoggedOut);
        }

        // Closes with false whether or not a language was applied.
        await CloseWithResult(false);
    }

    /// <summary>
    /// The returned function builds a new list each time it runs, not when this method is called,
    /// and completes at once through Task.FromResult.
    /// </summary>
    private Func<Task<System.Collections.Generic.List<ItemCellViewModel>>> GetItemsLoadFunction()
    {
        return () =>
        {
            var items = new System.Collections.Generic.List<ItemCellViewModel>();
            foreach (var language in LanguageExtensions.AvailableLanguages)
            {
                // Each cell wraps the culture itself. Its title is the parent culture's native
                // name with the first letter raised, mapped through GetFullDisplayName. The cell
                // is selected when its two-letter ISO name equals the current culture's.
                var languageCellViewModel = new ItemCellViewModel(language)
                {
                    Title = GetFullDisplayName(language.Parent.NativeName.FirstLetterToUpper()),
                    MainImagePath = language.GetFlagIconForISOLanguageName(),
                    IsSelected = language.TwoLetterISOLanguageName == LanguageExtensions.GetMyCulture().TwoLetterISOLanguageName
                };
                items.Add(languageCellViewModel);
            }

            // Sorts by the final display titles using invariant culture rules, so the order
            // follows the text shown, then flags the last cell. AvailableLanguages must not be
            // empty, because Last() throws on an empty list.
            items = items.OrderBy(a => a.Title, StringComparer.InvariantCulture).ToList();

            items.Last().IsLast = true;

            return Task.FromResult(items);
        };
    }

    /// <summary>
    /// Exact, case-sensitive lookup: "En" returns "English", while any unlisted string, including
    /// "en", comes back unchanged.
    /// </summary>
    private string GetFullDisplayName(string nativeName)
    {
        switch (nativeName)
        {
            case "Lt":
                return "Lietuvių";
            case "En":
                return "English";
            case "Lv":
                return "Latviešu";
            case "Et":
                return "Eesti";
            default:
                return nativeName;
        }
    }
}
