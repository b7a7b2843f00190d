using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Misc
{
    /// <summary>
    /// One page of a story. The view sets IsImageLoaded when the page's image is ready, and the
    /// page's progress starts then.
    /// </summary>
    public class StoryPageViewModel : MvxNotifyPropertyChanged
    {
        private bool _isImageLoaded;

        public StoryPageViewModel(string title, string subtitle, string imageName)
        {
            Title = title;
            Subtitle = subtitle;
            ImageName = imageName;
        }

        public string Title { get; }

        public string Subtitle { get; }

        public string ImageName { get; }

        public bool IsImageLoaded
        {
            get => _isImageLoaded;
            set => SetProperty(ref _isImageLoaded, value);
        }
    }
}
