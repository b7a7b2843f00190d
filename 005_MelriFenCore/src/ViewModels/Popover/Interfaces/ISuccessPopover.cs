using System.Collections.Generic;
using MelriFen.Core.Models;

namespace MelriFen.Core.ViewModels.Popover.Interfaces
{
    /// <summary>
    /// Success contents: a title, a message and buttons, plus an int AutoCloseTimerSeconds that the
    /// alert and error shapes lack.
    /// </summary>
    public interface ISuccessPopover
    {
        public string SuccessTitle { get; }
        public string SuccessMessage { get; }
        public int AutoCloseTimerSeconds { get; }
        public List<PopoverButtonConfig> SuccessActionButtons { get; }
    }
}
