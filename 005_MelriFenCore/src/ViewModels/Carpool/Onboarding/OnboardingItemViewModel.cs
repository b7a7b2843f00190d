/*
 * Holds the fixed data for one onboarding page: heading, body text and image name. The values are
 * set only in the constructor, so no change notification is raised for them.
 */
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Carpool.Onboarding
{
    public class OnboardingItemViewModel : MvxNotifyPropertyChanged
    {
        public OnboardingItemViewModel(string header, string description, string imageName)
        {
            Header = header;
            Description = description;
            ImageName = imageName;
        }

        public string Header { get; private set; }
        public string Description { get; private set; }
        public string ImageName { get; private set; }
    }
}
