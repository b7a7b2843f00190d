/*
 * A bindable row for one marketing-preference channel; title, icon and checked state notify
 * through SetProperty, while Type and IsLast are plain properties that raise no notification.
 */
using MelriFen.Core.Enum;

namespace MelriFen.Core.ViewModels.ItemViewModels;

public class MarketingPreferenceItemViewModel : MvxNotifyPropertyChanged
{
    private string _title;
    private string _icon;
    private bool _isChecked;

    public string TranslatedTitle
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    public string Icon
    {
        get => _icon;
        set => SetProperty(ref _icon, value);
    }

    public bool IsChecked
    {
        get => _isChecked;
        set => SetProperty(ref _isChecked, value);
    }

    public MarketingPreferencesChannelType Type { get; set; }

    public bool IsLast { get; set; }
}
