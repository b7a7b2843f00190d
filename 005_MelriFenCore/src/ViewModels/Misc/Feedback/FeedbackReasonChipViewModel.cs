/*
 * Represents one selectable feedback reason chip with a name, a selection state and a
 * photo-required flag, all raising change notifications through SetProperty.
 */
using MvvmCross.ViewModels;


namespace MelriFen.Core.ViewModels.Misc.Feedback
{
    public class FeedbackReasonChipViewModel : MvxViewModel
    {
        private string _name;
        private bool _isSelected;
        private bool _photoRequired;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        /// <summary>
        /// FeedbackId and IsDamageReport are plain properties, so changing them after binding does
        /// not notify the view.
        /// </summary>
        public int FeedbackId { get; set; }

        public bool IsDamageReport { get; set; }

        public bool PhotoRequired
        {
            get => _photoRequired;
            set => SetProperty(ref _photoRequired, value);
        }


        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
