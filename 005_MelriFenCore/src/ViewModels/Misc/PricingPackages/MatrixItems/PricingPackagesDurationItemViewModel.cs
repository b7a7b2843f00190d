/*
 * Matrix cell for a duration given in minutes. The minutes become a TimeSpan, which
 * MakeReadableFormat turns into text. The first two space-separated words of that text become
 * Value and Measure, with a fallback to raw minutes when there are fewer than two words.
 */
using System;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;


namespace MelriFen.Core.ViewModels.Misc.PricingPackages.MatrixItems
{
    public class PricingPackagesDurationItemViewModel : BasePricingPackagesMatrixItemViewModel
    {
        public PricingPackagesDurationItemViewModel(int value,
            AsyncCommand<IPricingPackagesMatrixValueItemViewModel> clickCommand) : base(clickCommand)
        {
            OriginalValue = value;
            ParseValue(value);
        }

        private void ParseValue(int value)
        {
            // The TimeSpan constructor takes hours, minutes and seconds, so the value is read as
            // minutes; 90 becomes one hour and thirty minutes.
            var t = new TimeSpan(0, value, 0);
            var readableFormattedTimeSpan = t.MakeReadableFormat();

            string[] splittedTimeSpan = readableFormattedTimeSpan.Split(" ");

            // When the formatted text has fewer than two words, Value shows the raw minute count
            // with the translated minutes label.
            if (splittedTimeSpan.Length < 2)
            {
                Value = value.ToString();
                Measure = LanguageExtensions.GetTranslated("TranslatedAndFormattedTimeSpanMinutes");
                return;
            }

            // A text such as "2 hours" gives Value "2" and Measure "hours"; any words after the
            // second are dropped.
            Value = splittedTimeSpan[0];
            Measure = splittedTimeSpan[1];
        }
    }
}
