/*
 * Pairs an icon name with an async command as an immutable list item, both fixed at construction.
 */
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Map
{
    public class AdditionalServiceItemViewModel
    {
        public string Icon { get; }
        public MvxAsyncCommand Command { get; }

        public AdditionalServiceItemViewModel(string icon, MvxAsyncCommand command)
        {
            Icon = icon;
            Command = command;
        }
    }
}
