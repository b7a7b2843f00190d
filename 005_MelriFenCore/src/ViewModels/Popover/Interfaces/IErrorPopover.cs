/*
 * Same shape as the alert contract, with an error title, message and button list.
 */
using System.Collections.Generic;
using MelriFen.Core.Models;

namespace MelriFen.Core.ViewModels.Popover.Interfaces
{
    public interface IErrorPopover
    {
        public string ErrorTitle { get; }
        public string ErrorMessage { get; }
        public List<PopoverButtonConfig> ErrorActionButtons { get; }
    }
}
