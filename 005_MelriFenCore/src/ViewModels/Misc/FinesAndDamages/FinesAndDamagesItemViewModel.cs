/*
 * Fixed row for the fines and damages list, holding a title, a preformatted rate string and a
 * last-row flag; HasRate is false when the rate is null or empty.
 */
namespace MelriFen.Core.ViewModels.Misc.FinesAndDamages
{
    public class FinesAndDamagesItemViewModel : BaseViewModel
    {
        public FinesAndDamagesItemViewModel(string title, string rate, bool isLast)
        {
            Title = title;
            Rate = rate;
            IsLast = isLast;
        }

        public string Title { get; }
        public string Rate { get; }
        public bool IsLast { get; }
        public bool HasRate => !string.IsNullOrEmpty(Rate);
    }
}
