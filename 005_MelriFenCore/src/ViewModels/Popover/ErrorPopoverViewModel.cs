/*
 * Shows a general error popover that opens in the Error state. Its title and message are set by
 * the caller, and it starts with one OK button that closes it. Callers may clear that default and
 * add their own buttons.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class ErrorPopoverViewModel : BaseStatefulPopoverViewModel, IErrorPopover
    {
        public ErrorPopoverViewModel()
        {
            ErrorActionButtons = new List<PopoverButtonConfig>()
            {
                new PopoverButtonConfig("NotificationsOk".GetTranslated(), PopoverButtonActionType.Primary, CloseCommand)
            };

            SetInitialState(PopoverState.Error);
        }

        public string ErrorTitle { get; set; }

        public string ErrorMessage { get; set; }

        public List<PopoverButtonConfig> ErrorActionButtons { get; }

        public void ClearButtons()
        {
            ErrorActionButtons.Clear();
        }

        /// <summary>
        /// The caller's config is not stored as given. Instead a new config with the same title and
        /// action type is added, whose command awaits the close and then the caller's command; a
        /// missing command counts as already done.
        /// </summary>
        public void AddActionButton(PopoverButtonConfig popoverButtonConfig)
        {
            AsyncCommand buttonCommand = new AsyncCommand(async () =>
            {
                // Always close popover after clicking an action button
                await (CloseCommand?.ExecuteAsync() ?? Task.CompletedTask);

                await (popoverButtonConfig.Command?.ExecuteAsync() ?? Task.CompletedTask);
            });

            ErrorActionButtons.Add(new PopoverButtonConfig(popoverButtonConfig.Title, popoverButtonConfig.ActionType,
                buttonCommand));
        }
    }
}
