/*
 * Holds one About Us entry: a title fixed when it is built, and the async command that the entry
 * runs.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile
{
    public class AboutUsItemViewModel : MvxViewModel
    {
        public AboutUsItemViewModel(string title, IMvxAsyncCommand command)
        {
            Title = title;
            Command = command;
        }

        public string Title { get; private set; }

        public IMvxAsyncCommand Command { get; set; }
    }
}
