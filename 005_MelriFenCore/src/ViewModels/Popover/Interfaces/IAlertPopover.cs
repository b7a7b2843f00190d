/*
 * Read-only alert contents: a title, a message and a list of PopoverButtonConfig buttons.
 */
using System.Collections.Generic;
using MelriFen.Core.Models;

namespace MelriFen.Core.ViewModels.Popover.Interfaces
{
    public interface IAlertPopover
    {
        public string AlertTitle { get; }
        public string AlertMessage { get; }
        public List<PopoverButtonConfig> AlertActionButtons { get; }
    }
}
