/*
 * Shows a popover in its progress state with a caller-given title and message, and closes it after
 * a supplied task completes.
 */
using System.Threading.Tasks;
using MelriFen.Core.Enum;
using MelriFen.Core.Mvvm;
using MelriFen.Core.ViewModels.Popover.Interfaces;

namespace MelriFen.Core.ViewModels.Popover;

public class ProgressPopoverViewModel : BaseStatefulPopoverViewModel, IProgressPopover
{
    public string ProgressTitle { get; private set; }

    public string ProgressMessage { get; private set; }

    public void Initialize(string title, string message, Task task)
    {
        ProgressTitle = title;
        ProgressMessage = message;
        SetInitialState(PopoverState.Progress);

        // The command is only stored here, so the awaiting and closing run later, when the command
        // executes.
        InitialAutoExecutingCommand = new AsyncCommand(async () =>
        {
            // If the task faults, this await rethrows and the close step below is skipped.
            await task;
            await CloseCommand.ExecuteAsync();
        });
    }
}
