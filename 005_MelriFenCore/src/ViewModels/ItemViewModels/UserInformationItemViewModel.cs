/*
 * A row for one article in a user-information list. The ids and title come from the DTO, the
 * separator is hidden on the last row, and IsLoading is a notifying flag that the owner sets.
 */
using MelriFen.Api.Dto;

namespace MelriFen.Core.ViewModels.ItemViewModels;

public class UserInformationItemViewModel : BaseViewModel
{
    private readonly IntercomArticleDto _dto;

    private bool _isLoading;

    public UserInformationItemViewModel(IntercomArticleDto dto, bool isLast)
    {
        _dto = dto;
        // Hidden on the last row so that the list shows no trailing divider.
        IsSeparatorVisible = !isLast;
        AppStoryId = _dto.AppStoryId;
    }

    public int? AppStoryId { get; private set; }
    public string ArticleId => _dto.ArticleId;
    public string Title => _dto?.Title;
    public bool IsSeparatorVisible { get; }

    public bool IsLoading
    {
        get => _isLoading;
        set => SetProperty(ref _isLoading, value);
    }
}
