/*
 * Holds the logged-in user's saved credit cards in memory and keeps them in step with the server.
 * The list starts empty and is reloaded when Initialize runs while logged in with a passcode, when
 * the passcode flow completes, when the country changes, and after a card is deleted or a card
 * registration is finished. Every reload publishes CardListUpdatedMessage whether or not the list
 * changed, and operations that can move the default card also publish DefaultCardChangedMessage.
 */
using MelriFen.Api.Dto;
using MelriFen.Api.Interfaces;
using MelriFen.Api.Models;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Internal.Network;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MelriFen.Core.Services.Business.CreditCards;

public class CreditCardService : ICreditCardService
{
    private readonly IMvxMessenger _messenger;
    private readonly ICreditCardApi _creditCardApi;
    private readonly INetworkService _networkService;
    private readonly IAuthorizeService _authorizeService;

    public CreditCardService(ICreditCardApi creditCardApi,
        IAuthorizeService authorizeService,
        IMvxMessenger mvxMessenger,
        INetworkService networkService)
    {
        _messenger = mvxMessenger;
        _creditCardApi = creditCardApi;
        _networkService = networkService;
        _authorizeService = authorizeService;
        CreditCards = new List<CreditCardDto>();
    }

    /// <summary>
    /// Null when no card is flagged as default, including the empty list before the first load.
    /// </summary>
    public CreditCardDto DefaultCreditCard => CreditCards?.FirstOrDefault(card => card.Default);

    public IEnumerable<CreditCardDto> CreditCards { get; private set; }

    public void Initialize()
    {
        if (_authorizeService.Status == AuthStatus.LoggedInWithPasscode)
        {
            UpdateCreditCardList();
        }

        _messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted, MvxReference.Strong);
        _messenger.Subscribe<CountryChangedMessage>(OnCountryChanged, MvxReference.Strong);
    }

    public async Task<ApiResponse> Delete(int ccId)
    {
        var result = await _creditCardApi.Delete(ccId);
        if (result.Success)
        {
            // The card is dropped locally first, so it stays out of the list even if the reload
            // that follows fails and keeps the old list; Where yields a lazy query over the
            // previous sequence.
            CreditCards = CreditCards.Where(card => card.Id != ccId);
            await UpdateCreditCardList();
            _messenger.Publish(new DefaultCardChangedMessage(this));
        }

        return result;
    }

    public async Task<ApiResponse> SetAsDefault(int ccId)
    {
        var result = await _creditCardApi.SetAsDefault(ccId);
        if (result.Success)
        {
            // ToList copies only the list, not the cards, so the flags are set on the same objects
            // CreditCards holds: with cards 3 and 7, choosing 7 leaves 3 false and 7 true. No
            // reload follows.
            CreditCards.ToList().ForEach(card => card.Default = card.Id == ccId);
            _messenger.Publish(new DefaultCardChangedMessage(this));
        }

        return result;
    }

    public Task<ApiResponse<SebAddCardResponseDto>> RegisterSebCardAsync()
    {
        return _creditCardApi.RegisterSebCardAsync();
    }

    public async Task<ApiResponse> FinishSebCardAsync(string uid,
        CompanyFullAddressDto companyFullAddressDto = null,
        int? companyId = null,
        string companyCode = null,
        string companyName = null,
        string companyVatCode = null,
        string companyEmailAddress = null)
    {
        var sebFinishCardRequestDto = new SebFinishCardRequestDto
        {
            Uid = uid,
            CompanyId = companyId,
            CompanyCode = companyCode,
            CompanyName = companyName,
            CompanyVatCode = companyVatCode,
            CompanyEmail = companyEmailAddress,
            CompanyFullAddressDto = companyFullAddressDto,
        };
        var result = await _creditCardApi.FinishSebCardAsync(sebFinishCardRequestDto);
        if (result.Success)
        {
            await UpdateCreditCardList();
            _messenger.Publish(new DefaultCardChangedMessage(this));
        }
        else if (result.MessageKey == MelriFen.Core.Enum.ApiMessageKey.CannotChangeToBusinessCardWhileReserved.ToString())
        {
            await UpdateCreditCardList();
        }
        return result;
    }

    private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
    {
        UpdateCreditCardList();
    }

    public async Task UpdateCreditCardList()
    {
        if (_authorizeService.Status == AuthStatus.LoggedInWithPasscode)
        {
            var response = await GetCreditCardsAsync();
            // On failure or a null result the previous list stays as it is.
            if (response.Success && response.Result != null)
            {
                CreditCards = response.Result;
            }
        }
        // Published even when the user is not logged in or the load failed.
        _messenger.Publish(new CardListUpdatedMessage(this));
    }

    private async Task<ApiResponse<IEnumerable<CreditCardDto>>> GetCreditCardsAsync()
    {
        if (!_networkService.IsNetworkAvailable)
        {
            // Without calling the API, returns a response holding only a translated message when
            // there is no network or the user is not logged in with a passcode.
            return new ApiResponse<IEnumerable<CreditCardDto>> { Message = "noNetworkMessage".GetTranslated() };
        }

        if (_authorizeService.Status != AuthStatus.LoggedInWithPasscode)
        {
            return new ApiResponse<IEnumerable<CreditCardDto>> { Message = "notLoggedInMessage".GetTranslated() };
        }

        return await _creditCardApi.GetCreditCards();
    }

    private void OnCountryChanged(CountryChangedMessage obj)
    {
        UpdateCreditCardList();
    }
}
