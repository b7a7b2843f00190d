using MelriFen.Api.Dto;

namespace MelriFen.Core.ViewModels.Misc.Welcome
{
    /// <summary>
    /// One story card of the welcome screen, made from a help article that points at a story.
    /// </summary>
    public class WelcomeStoryItemViewModel : MvxNotifyPropertyChanged
    {
        private bool _isLoading;

        public WelcomeStoryItemViewModel(IntercomArticleDto article)
        {
            Title = article.Title;
            Description = article.Description;
            IconUrl = article.IconUrl;
            AppStoryId = article.AppStoryId;
        }

        public string Title { get; }

        public string Description { get; }

        public string IconUrl { get; }

        public int? AppStoryId { get; }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }
    }
}
