/*
 * Alert popover with a caller-set title and message, whose buttons are added one at a time. Each
 * button is wrapped so that pressing it runs the caller's command, records a success flag and then
 * closes the popover.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Models;
using MelriFen.Core.Mvvm;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover
{
    public class AlertPopoverViewModel : BaseStatefulPopoverViewModel, IAlertPopover
    {
        public string AlertTitle { get; set; }
        public string AlertMessage { get; set; }
        public List<PopoverButtonConfig> AlertActionButtons { get; private set; }

        public void AddActionButton(PopoverButtonConfig popoverButtonConfig)
        {
            AlertActionButtons ??= new List<PopoverButtonConfig>();
            AlertActionButtons.Add(new PopoverButtonConfig(popoverButtonConfig.Title, popoverButtonConfig.ActionType, new AsyncCommand(async () => 
            {
                await (popoverButtonConfig.Command?.ExecuteAsync() ?? Task.CompletedTask);
                // An explicit Result takes priority. Without one, a Primary button counts as
                // success and a Secondary button counts as failure.
                IsSuccess = popoverButtonConfig.Result ?? popoverButtonConfig.ActionType == PopoverButtonActionType.Primary;
                await (CloseCommand?.ExecuteAsync() ?? Task.CompletedTask);
            })));
        }
    }
}
