/*
 * Plain settable data for one help option row: its icon, texts, the command run on tap, and a flag
 * marking the final row.
 */
namespace MelriFen.Core.ViewModels.ItemViewModels
{
    public class GetHelpOptionItemViewModel
    {
        public string Icon { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public IMvxCommand ClickCommand { get; set; }
        public bool IsLast { get; set; }
    }
}
