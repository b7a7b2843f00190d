using MelriFen.Api.Dto.Enum;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Misc
{
    /// <summary>
    /// One quick filter chip of the asset filter (new, full tank, discounted ...), ticked or not.
    /// </summary>
    public class ServiceFilterChipsViewModel : MvxNotifyPropertyChanged
    {
        private bool _isChecked;

        public ServiceFilterChipsViewModel(ServiceFilterChip serviceFilterChip)
        {
            ServiceFilterChip = serviceFilterChip;
        }

        public ServiceFilterChip ServiceFilterChip { get; }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }
    }
}
