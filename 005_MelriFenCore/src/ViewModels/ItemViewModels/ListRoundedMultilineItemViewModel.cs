/*
 * Data for a rounded multiline list row; the left icon, title and subtitle must be set at
 * initialization, while the right icon defaults to a chevron name.
 */
namespace MelriFen.Core.ViewModels.ItemViewModels;

public class ListRoundedMultilineItemViewModel
{
    public required string LeftIconName { get; set; }
    public string RightIconName { get; set; } = "ico_chevron_right_small_gs_light";
    public required string Title { get; set; }
    public required string Subtitle { get; set; }
    private const string ChevronIconName = "ico_chevron_right_small_gs_light";
}
