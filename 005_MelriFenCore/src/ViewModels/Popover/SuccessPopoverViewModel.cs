/*
 * Shows a success-only popover whose title and message are set by the caller after construction;
 * it starts in Success with the default buttons and a fixed three-second auto-close value.
 */
using System.Collections.Generic;
using MelriFen.Core.Enum;
using MelriFen.Core.Models;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover;

public class SuccessPopoverViewModel : BaseStatefulPopoverViewModel, ISuccessPopover
{
    public SuccessPopoverViewModel()
    {
        SuccessActionButtons = GetDefaultSuccessActionButtons();
        SetInitialState(PopoverState.Success);
    }

    public int AutoCloseTimerSeconds => 3;
    public string SuccessTitle { get; set; }
    public string SuccessMessage { get; set; }
    public List<PopoverButtonConfig> SuccessActionButtons { get; }
}
