/*
 * Discount list screen that pages discounts from the API into a bound collection. For non-company
 * users, when the loyalty program is shown, it also puts a cashback card at the top. Initialize
 * loads loyalty info and discounts in parallel, then builds the card from whatever loyalty data
 * arrived. Adding a discount and opening loyalty details both navigate away and subscribe to a
 * NavigationResultMessage. The add flow resets paging and reloads the whole list, while the
 * loyalty flow only updates the card's toggle.
 */
using System.Threading.Tasks;
using MelriFen.Api.Interfaces;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.Services.Business.LoyaltyProgram;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Misc;
using MelriFen.Core.ViewModels.Profile.Loyalty;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Collections.ObjectModel;
using MelriFen.Api.Dto;
#nullable enable
namespace MelriFen.Core.ViewModels.Profile.Discounts
{
    public class DiscountsViewModel : BaseViewModel
    {
        private readonly IDiscountApi _discountApi;
        private readonly IUserProfileService _userProfileService;
        private readonly ILoyaltyProgramService _loyaltyProgramService;
        private LoyaltyProgramFullInformationDto? _loyaltyProgramFullInformationDto;
        private string _discountCode;
        /// <summary>
        /// Starts at int.MaxValue, so the first load is never skipped and asks for skip 0, take
        /// int.MaxValue. It is replaced by the server's Total after each successful page.
        /// </summary>
        private int _totalNumber = int.MaxValue;
        /// <summary>
        /// Number of discounts fetched so far; the cashback card is not counted.
        /// </summary>
        private int _loadedCount;
        /// <summary>
        /// True from construction, so the empty-list message stays hidden until Initialize
        /// finishes.
        /// </summary>
        private bool _isLoading = true;

        public DiscountsViewModel(IDiscountApi discountApi, ILoyaltyProgramService loyaltyProgramService, IUserProfileService userProfileService)
        {
            _discountApi = discountApi;
            _userProfileService = userProfileService;
            _loyaltyProgramService = loyaltyProgramService;
            Discounts = new ObservableCollection<ICouponItemViewModel>();
            LoadDiscountsCommand = new AsyncCommand(LoadDiscounts);
            AddDiscountCommand = new AsyncCommand(AddDiscountCommandBehavior);
            OpenLoyaltyDetailsCommand = new MvxAsyncCommand(OpenLoyaltyDetailsCommandBehavior);
            UpdateLoyaltyGiftUsageCommand = new AsyncCommand<bool>(UpdateLoyaltyGiftUsageCommandBehavior);
        }
        
        public CashbackCouponItemViewModel? CashbackCouponItemViewModel { get; set; }
        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;
        public bool IsCompany => _userProfileService.ProfileData?.IsCompany ?? false;
        public bool IsCashbackVisible => AppSettingsViewModel.Instance.ShowLoyaltyProgram && !IsCompany;
        /// <summary>
        /// Depends on IsLoading, which is why the IsLoading setter also raises a change for this
        /// property.
        /// </summary>
        public bool IsNoDiscountsVisible => Discounts?.Count == 0 && !IsLoading;
        
        public string DiscountCode
        {
            get => _discountCode;
            set => SetProperty(ref _discountCode, value);
        }
         
        public bool IsLoading
        {
            get => _isLoading;
            private set
            {
                SetProperty(ref _isLoading, value);
                RaisePropertyChanged(nameof(IsNoDiscountsVisible));
            }
        }
        
        public ObservableCollection<ICouponItemViewModel> Discounts { get; set; }
        
        public AsyncCommand AddDiscountCommand { get; set; }
        public AsyncCommand LoadDiscountsCommand { get; set; }
        public AsyncCommand<bool> UpdateLoyaltyGiftUsageCommand { get; set; }
        public IMvxAsyncCommand OpenLoyaltyDetailsCommand { get; set; }
        
        public override async Task Initialize()
        {
            await base.Initialize();
            
            // Both loads run concurrently. The card is built afterwards, so it gets null loyalty
            // data if LoadLoyaltyInfo returned early or failed.
            await Task.WhenAll(LoadLoyaltyInfo(), LoadDiscounts());

            if (IsCashbackVisible)
            {
                CashbackCouponItemViewModel = new CashbackCouponItemViewModel(_loyaltyProgramFullInformationDto);
                CashbackCouponItemViewModel.UsageToggled += async (_, useLoyaltyGifts) => await UpdateLoyaltyGiftUsageCommand.ExecuteAsync(useLoyaltyGifts);
                CashbackCouponItemViewModel.Clicked += async (_,_) => await OpenLoyaltyDetailsCommand.ExecuteAsync();
                // Inserting at index 0 keeps the card first, even though discount additions are
                // posted to the main thread and may land after it.
                Discounts.Insert(0, CashbackCouponItemViewModel);
            }
            
            IsLoading = false;
        }

        /// <summary>
        /// The toggle is disabled during the call while the new value is shown at once. On failure
        /// the error is reported and the previous value (the negation) restored. The toggle is
        /// re-enabled in both branches.
        /// </summary>
        private async Task UpdateLoyaltyGiftUsageCommandBehavior(bool useLoyaltyGifts)
        {
            CashbackCouponItemViewModel!.IsUsageToggleEnabled = false;
            CashbackCouponItemViewModel!.UseLoyaltyGifts = useLoyaltyGifts;

            var result = await _loyaltyProgramService.UpdateLoyaltyGiftUsage(new LoyaltyProgramGiftUsageDto
            {
                UseLoyaltyGifts = useLoyaltyGifts
            });

            if (result.Success)
            {
                CashbackCouponItemViewModel!.IsUsageToggleEnabled = true;
            }
            else
            {
                await CommonService.NotificationService.ErrorAsync(result);
                CashbackCouponItemViewModel!.IsUsageToggleEnabled = true;
                CashbackCouponItemViewModel!.UseLoyaltyGifts = !useLoyaltyGifts;
            }
        }
        
        private async Task OpenLoyaltyDetailsCommandBehavior()
        {
            // The subscription token is kept in NavigationResultMessageToken. The handler acts
            // only when OnNavigationResultMessage accepts the message's NameFor.
            NavigationResultMessageToken = CommonService.Messenger.Subscribe<NavigationResultMessage<bool>>(OnLoyaltyDetailsNavigationResultMessage);
            await Navigation.Navigate<LoyaltyDetailsViewModel, BaseNavParameter>(new BaseNavParameter(ClassName));
        }

        private async Task AddDiscountCommandBehavior()
        {
            // The handler runs on the main thread, because it changes the bound list.
            NavigationResultMessageToken = CommonService
                .Messenger
                .SubscribeOnMainThread<NavigationResultMessage<bool>>(async (msg) => await OnAddDiscountNavigationResultMessage(msg));

            await Navigation.Navigate<AddDiscountViewModel, BaseNavParameter>(new BaseNavParameter(ClassName));
        }
        
        private void OnLoyaltyDetailsNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            // Ignores messages that are not accepted, and any that arrive while no card exists, as
            // when cashback is hidden.
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor) || CashbackCouponItemViewModel is null)
            {
                return;
            }
            
            CashbackCouponItemViewModel.UseLoyaltyGifts = navigationResultMessage.Parameter;
        }

        private async Task OnAddDiscountNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            // Only a true result triggers a reload. False or unaccepted messages leave the list as
            // it is.
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor) || navigationResultMessage?.Parameter != true)
            {
                return;
            }

            IsLoading = true;
            // The list and the loaded count are cleared and _totalNumber is reset, so
            // LoadDiscounts fetches from skip 0 again instead of returning early.
            Discounts.Clear();
            _loadedCount = 0;
            DiscountCode = string.Empty;
            _totalNumber = int.MaxValue;
            EventTracker.DiscountAdded();
            CommonService.Messenger.Publish(new DiscountAddedMessage(this));
            // This overload re-inserts the existing card at the top after the discounts reload,
            // because Clear removed it.
            await LoadDiscounts(CashbackCouponItemViewModel);
            IsLoading = false;
        }

        private async Task LoadDiscounts(CashbackCouponItemViewModel? cashbackCouponItemViewModel)
        {
            await LoadDiscounts();

            if (cashbackCouponItemViewModel is not null)
            {
                Discounts.Insert(0, cashbackCouponItemViewModel);
            }
        }
        
        private async Task LoadDiscounts()
        {
            // Once every item the server reported has been counted, further calls do nothing until
            // _totalNumber is reset.
            if (_loadedCount >= _totalNumber)
            {
                return;
            }

            if (!NetworkService.IsNetworkAvailable)
            {
                await CommonService.NotificationService.InfoAsync(LanguageExtensions.GetTranslated("noNetworkMessage"));
                return;
            }
            
            try
            {
                // Paging is derived from what has already been fetched. With 5 items and a total of 12,
                // this gives skip 5 and take 7.
                var skip = _loadedCount;
                var take = _totalNumber - _loadedCount;
                // After ConfigureAwait(false) the rest may run off the UI thread, which is why
                // additions to the bound collection are posted to the main thread below.
                var response = await _discountApi.GetDiscounts(skip, take).ConfigureAwait(false);

                if (response.Success)
                {
                    // The server total replaces the int.MaxValue start value. With a total of 12
                    // and all 12 returned, the next call returns early.
                    _totalNumber = response.Result.Total;
                    foreach (var discount in response.Result.Discounts)
                    {
                        // The count is increased right away rather than when the queued addition
                        // runs, so the next skip value already includes items not yet on screen.
                        _loadedCount++;
                        Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
                        {
                            Discounts.Add(new DiscountItemViewModel(discount));           
                        });
                    }

                    await this.RaisePropertyChanged(nameof(IsNoDiscountsVisible));
                    await this.RaisePropertyChanged(nameof(Discounts));
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }
        
        private async Task LoadLoyaltyInfo()
        {
            // Skipped unless the user is logged in with a passcode and the cashback card would be
            // shown. In that case the DTO stays null.
            if (CommonService.AuthorizeService.Status is not AuthStatus.LoggedInWithPasscode || !IsCashbackVisible)
            {
                return;
            }
            
            try
            {
                var response = await _loyaltyProgramService.GetFullInfo().ConfigureAwait(false);

                if (response.Success && response.Result is not null)
                {
                    _loyaltyProgramFullInformationDto = response.Result;
                }
                else
                {
                    await CommonService.NotificationService.ErrorAsync(response);
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(e.Message);
                await CommonService.NotificationService.UnknownErrorAsync();
            }
        }
    }
}
#nullable disable
