using MelriFen.Core.Enum;
using MelriFen.Core.ViewModels.Misc.Toasts.Interface;

namespace MelriFen.Core.ViewModels.Misc.Toasts
{
    /// <summary>
    /// One toast of the map's toast list. The kind of toast (feature, promotional, system) picks
    /// its look; the toast service fills the rest.
    /// </summary>
    public abstract class BaseToastViewModel : MvxNotifyPropertyChanged, IToast
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string IconPath { get; set; }
        public string IconUrl { get; set; }
        public Action MainAction { get; set; }
        public Action CloseAction { get; set; }
        public ToastType Type { get; set; }
        public ToastPosition Position { get; set; }
        public ToastPriority TypePriority { get; set; }
        public ToastPriority DisplayTypePriority { get; set; }
        public string ActionText { get; set; }
    }

    public class FeatureToastViewModel : BaseToastViewModel
    {
    }

    public class PromotionalToastViewModel : BaseToastViewModel
    {
    }

    public class SystemToastViewModel : BaseToastViewModel
    {
    }
}
