/*
 * Progress contents with only a title and a message, and no buttons.
 */
namespace MelriFen.Core.ViewModels.Popover.Interfaces
{
    public interface IProgressPopover
    {
        public string ProgressTitle { get; }
        public string ProgressMessage { get; }
    }
}
