/*
 * A custom constraint layout that inflates its layout into itself and shows one line of extra
 * package information. An optional value inside that text is shown in bold black.
 */
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.Misc.PricingPackages;
using static Android.Views.ViewGroup;

namespace MelriFen.Android.Views.Misc.Pricing
{
    public class PricingPackageExtraInformationView : ConstraintLayout
    {
        /// <summary>
        /// The layout's Description view, named by its resource id so that it follows the table.
        /// </summary>
        private const int TitleViewId = Resource.Id.Description;

        private TextView _title;

        public PricingPackageExtraInformationView(Context context) : base(context)
        {
            Initialize(context);
        }

        /// <summary>
        /// The text is rebuilt on each call from the item's description and bold value, using the
        /// title view found during construction.
        /// </summary>
        public void UpdateData(PricingPackageExtraInformationItemViewModel itemVm)
        {
            _title.SetText(GetSpannableText(itemVm.Description, itemVm.BoldValue), TextView.BufferType.Spannable);
        }

        private void Initialize(Context context)
        {
            // Passing this as root attaches the inflated content to this layout, so the lookup
            // below finds the title among its children.
            var view = Inflate(context, Resource.Layout.PricingPackageExtraInformationView, this);
            _title = view.FindViewById<TextView>(TitleViewId);
        }

        private static SpannableString GetSpannableText(string title, string boldValue)
        {
            // With no placeholder, or with an empty bold value, the description is shown as it is,
            // without styling.
            if (!title.Contains("{0}") || string.IsNullOrEmpty(boldValue))
            {
                return new SpannableString(title);
            }

            var split = title.Split("{0}");
            // The value replaces the placeholder, and both spans cover exactly its characters. For
            // "Save {0} now" and "20%", split[0] is "Save ", giving "Save 20% now" with bold black
            // from index 5 to 8.
            var spannable = new SpannableString($"{split[0]}{boldValue}{split[1]}");
            spannable.SetSpan(new StyleSpan(TypefaceStyle.Bold), split[0].Length, split[0].Length + boldValue.Length, SpanTypes.ExclusiveExclusive);
            spannable.SetSpan(new ForegroundColorSpan(Color.Black), split[0].Length, split[0].Length + boldValue.Length, SpanTypes.ExclusiveExclusive);

            return spannable;
        }
    }
}
