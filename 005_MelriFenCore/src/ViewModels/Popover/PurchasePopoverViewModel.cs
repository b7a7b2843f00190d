/*
 * Runs the purchase of a reservation pricing package inside a popover. It starts as an alert whose
 * purchase button sends a request to the reservation service. While the request runs, the popover
 * shows its progress state. On success it switches to the success state and publishes a purchased
 * message. On failure it fills in the error title and message and switches to the error state. The
 * request reads the package id and the custom minutes and kilometres, so the two setter methods
 * need to run before the purchase.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Api.Models;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Messages;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover;

public class PurchasePopoverViewModel : BaseStatefulPopoverViewModel, IAlertPopover, IProgressPopover, IErrorPopover, ISuccessPopover
{
    private readonly IReservationService _reservationService;
    /// <summary>
    /// Nullable so a request can carry no package id; it stays null unless SetPackageData is
    /// called.
    /// </summary>
    private int? _packageId;
    private string _errorMessage;
    private string _errorTitle;
    private int _minutes;
    private int _km;

    public PurchasePopoverViewModel(IReservationService reservationService)
    {
        _reservationService = reservationService;

        // One command instance backs both the alert and the error buttons, so each of them starts
        // the same purchase request.
        var purchaseCommand = new AsyncCommand(PurchaseCommandBehavior);
        AlertActionButtons = GetDefaultAlertActionButtons("PurchasePopoverViewModel.Purchase".GetTranslated(), purchaseCommand);
        ErrorActionButtons = GetDefaultErrorActionButtons(purchaseCommand);
        SuccessActionButtons = GetDefaultSuccessActionButtons();
    }

    public int AutoCloseTimerSeconds => 3;

    public string AlertTitle => "PurchasePopoverViewModel.Title".GetTranslated();

    public string AlertMessage => "PurchasePopoverViewModel.Message".GetTranslated();

    public string ProgressTitle => "PurchasePopoverViewModel.ProgressTitle".GetTranslated();

    public string ProgressMessage => "PurchasePopoverViewModel.ProgressMessage".GetTranslated();

    public string SuccessTitle => "PurchasePopoverViewModel.SuccessTitle".GetTranslated();

    public string SuccessMessage => "PurchasePopoverViewModel.SuccessMessage".GetTranslated();

    public string ErrorTitle
    {
        get => _errorTitle;
        private set => SetProperty(ref _errorTitle, value);
    }

    public string ErrorMessage
    {
        get => _errorMessage;
        private set => SetProperty(ref _errorMessage, value);
    }

    public List<PopoverButtonConfig> AlertActionButtons { get; }
    
    public List<PopoverButtonConfig> ErrorActionButtons { get; private set; }
    
    public List<PopoverButtonConfig> SuccessActionButtons { get; }

    public void SetPackageData(int packageId)
    {
        _packageId = packageId;
    }

    public void SetCustomPackageData(int minutes, int km)
    {
        _minutes = minutes;
        _km = km;
    }

    private async Task PurchaseCommandBehavior()
    {
        State = PopoverState.Progress;

        // The package id and the custom parameters are always sent together; minutes and km are 0
        // if SetCustomPackageData was never called.
        var request = new SelectPricingPackageDto
        {
            PackageId = _packageId,
            CustomPackageParameters = new CustomPackageParametersDto
            {
                Minutes = _minutes,
                Km = _km
            }
        };
        
        ApiResponse response = await _reservationService.SelectPricingPackage(request);

        if (response.Success)
        {
            IsSuccess = true;
            State = PopoverState.Success;
            CommonService.Messenger.Publish(new ReservationPricingPackagePurchasedMessage(this));
        }
        else
        {
            ErrorTitle = GetErrorTitleFromApiResponse(response);
            ErrorMessage = GetErrorMessageFromApiResponse(response);
            
            // The property's setter raises no notification, so the replaced button list is
            // announced explicitly.
            if (response.IsUpgradeRequired)
            {
                ErrorActionButtons = GetUpgradeRequiredErrorActionButtons();
                await RaisePropertyChanged(nameof(ErrorActionButtons));
            }
            
            // The state changes last, after the error text and any upgrade buttons have been set.
            State = PopoverState.Error;
        }
    }
}
