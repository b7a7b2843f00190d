/*
 * Shows a popover that starts in the progress state and runs a profile refresh on its own. It
 * moves to success when the refreshed profile reports a confirmed email, and otherwise closes
 * itself. A one-second delay runs alongside the request, so the progress state stays visible at
 * least that long.
 */
using MelriFen.Core.Mvvm;
using MelriFen.Core.Extensions;
using MelriFen.Core.Enum;
using MelriFen.Core.Models;
using MelriFen.Core.Services.Business;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover;

public class VerifyingEmailPopoverViewModel : BaseStatefulPopoverViewModel, IProgressPopover, ISuccessPopover
{
    private readonly IUserProfileService _userProfileService;

    public VerifyingEmailPopoverViewModel(IUserProfileService userProfileService)
    {
        _userProfileService = userProfileService;

        SuccessActionButtons = GetDefaultSuccessActionButtons();

        SetInitialState(PopoverState.Progress);
        // Registered as the initial auto-executing command, so the check starts without user
        // input.
        InitialAutoExecutingCommand = new AsyncCommand(ActionCommandBehavior);
    }

    public int AutoCloseTimerSeconds => 3;

    public string ProgressTitle => "VerifyingEmailPopoverViewModel.ProgressTitle".GetTranslated();

    public string ProgressMessage => "VerifyingEmailPopoverViewModel.ProgressMessage".GetTranslated();

    public string SuccessTitle => "VerifyingEmailPopoverViewModel.SuccessTitle".GetTranslated();

    public string SuccessMessage => "VerifyingEmailPopoverViewModel.SuccessMessage".GetTranslated();
    

    public List<PopoverButtonConfig> SuccessActionButtons { get; }

    private async Task ActionCommandBehavior()
    {
        State = PopoverState.Progress;
        // Started before awaiting the request so both run concurrently; WhenAll finishes at
        // whichever ends later.
        var delayTask = Task.Delay(1000);
        var userProfileTask = _userProfileService.RequestUserProfileDataUpdate();
        await Task.WhenAll(delayTask, userProfileTask);

        // A null profile and an unconfirmed email both fall through to closing the popover.
        if (userProfileTask.Result != null && (userProfileTask.Result?.EmailConfirmed ?? false))
        {
            State = PopoverState.Success;
            IsSuccess = true;
            return;
        }

        await CloseCommandBehavior();
    }
}
