/*
 * Shows the summary screen after a reservation ends: the total price, an optional total with
 * subscription, duration, distance, an optional cash-back note and a five-star feedback row. Most
 * texts are MvvmCross bindings collected in one binding set and applied at the end of SetBindings.
 * Visibility of the cash-back and subscription views is decided once from the view model's values
 * at that moment. Tapping a star sends its rank to FeedbackGivenCommand, and the back button runs
 * BackCommand.
 */
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.Feedback;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace MelriFen.Android.Views.Misc.Feedback
{
    [MvxFragmentPresentation(
        AddToBackStack = true,
        FragmentContentId = global::Android.Resource.Id.Content,
        EnterAnimation = 2130772039,
        PopEnterAnimation = 2130772040,
        PopExitAnimation = 2130772041,
        ExitAnimation = 2130772042)]
    public class ReservationCompletedView : BaseFragment<ReservationCompletedViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // BindingInflate inflates through MvvmCross, so bindings declared in the layout XML
            // attach to this fragment's view model.
            return this.BindingInflate(Resource.Layout.fragment_reservation_completed, null);
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ReservationCompletedView, ReservationCompletedViewModel>();

            var cashBackImageView = View.FindViewById<ImageView>(Resource.Id.cashBackImageView);
            var cashbackTextView = View.FindViewById<TextView>(Resource.Id.cashbackTextView);

            // When the cash-back info is hidden, both cash-back views are removed from the layout.
            // When it is shown, only the text is set, with the amount emphasised by
            // GetSpannableText.
            if(ViewModel.IsCashBackInfoVisible == false)
            {
                cashBackImageView.Visibility = ViewStates.Gone;
                cashbackTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                cashbackTextView.SetText(GetSpannableText(), TextView.BufferType.Spannable);
            }

            var backButton = View.FindViewById<ImageButton>(Resource.Id.backbutton);

            bindingSet.Bind(backButton).For(t => t.BindClick()).To(vm => vm.BackCommand);

            var titleView = View.FindViewById<TextView>(Resource.Id.title);

            // Static headings are bound one way to localization ids and never write back to the
            // view model.
            bindingSet
                .Bind(titleView).For(t => t.Text).ToFlyLocalizationId("TripFinished").OneWay();

            var totalTitleView = View.FindViewById<TextView>(Resource.Id.labelTotalLabel);

            bindingSet.Bind(totalTitleView).For(t => t.Text).ToFlyLocalizationId("TotalPriceTitle").OneWay();

            var totalValueView = View.FindViewById<TextView>(Resource.Id.completedTotalPrice);

            bindingSet
                .Bind(totalValueView)
                .For(t => t.Text)
                .To(vm => vm.CompletedTotalPrice);

            var subscriptionTotalTitleView = View.FindViewById<TextView>(Resource.Id.labelSubscriptionTotalTitle);

            bindingSet
                .Bind(subscriptionTotalTitleView)
                .For(t => t.Text)
                .ToFlyLocalizationId("TotalPriceWithSubscriptionTitle")
                .OneWay();

            // The subscription title, its value and the milestone container all follow
            // SubscriptionUsed, which is read once here. A later change to CompletedReservation
            // does not update them.
            subscriptionTotalTitleView.Visibility = ViewModel.CompletedReservation.SubscriptionUsed ? ViewStates.Visible : ViewStates.Gone;

            var subscriptionTotalValueView = View.FindViewById<TextView>(Resource.Id.labelSubscriptionTotalValue);

            bindingSet
                .Bind(subscriptionTotalValueView)
                .For(t => t.Text)
                .To(vm => vm.TotalPriceWithSubscription);

            subscriptionTotalValueView.Visibility = ViewModel.CompletedReservation.SubscriptionUsed ? ViewStates.Visible : ViewStates.Gone;

            View.FindViewById<FrameLayout>(Resource.Id.milestoneTotalAmountContainer).Visibility =
                ViewModel.CompletedReservation.SubscriptionUsed ? ViewStates.Visible : ViewStates.Gone;

            // Reservation details 

            var timeTitleView = View.FindViewById<TextView>(Resource.Id.labelTime);

            bindingSet
                .Bind(timeTitleView)
                .For(t => t.Text)
                .ToFlyLocalizationId("Duration")
                .OneWay();

            var timeValueView = View.FindViewById<TextView>(Resource.Id.timeValueLabel);

            bindingSet
               .Bind(timeValueView)
               .For(t => t.Text)
               .To(vm => vm.Duration);

            var distanceTitleView = View.FindViewById<TextView>(Resource.Id.distanceLabel);

            bindingSet
                .Bind(distanceTitleView)
                .For(t => t.Text)
                .ToFlyLocalizationId("Distance")
                .OneWay();

            var distanceValueView = View.FindViewById<TextView>(Resource.Id.distanceValueLabel);

            bindingSet
               .Bind(distanceValueView)
               .For(t => t.Text)
               .To(vm => vm.Distance);

            // Feedback

            var feedbackTitleView = View.FindViewById<TextView>(Resource.Id.completedFeedbackLabel);
            bindingSet.Bind(feedbackTitleView)
                .For(t => t.Text)
                .ToFlyLocalizationId("FeedBackTitle")
                .OneWay();

            var star1 = View.FindViewById<ImageView>(Resource.Id.star1Img);
            var star2 = View.FindViewById<ImageView>(Resource.Id.star2Img);
            var star3 = View.FindViewById<ImageView>(Resource.Id.star3Img);
            var star4 = View.FindViewById<ImageView>(Resource.Id.star4Img);
            var star5 = View.FindViewById<ImageView>(Resource.Id.star5Img);

            // i++ is evaluated as each binding is built, so star1 gets parameter 1, star2 gets 2,
            // and so on up to star5 with 5. The command receives the chosen rank as an int.
            var i = 1;
            foreach (var star in new[] { star1, star2, star3, star4, star5 })
            {
                bindingSet
                    .Bind(star)
                    .For(t => t.BindClick())
                    .To(vm => vm.FeedbackGivenCommand)
                    .CommandParameter(i++);
            }

            // Every binding declared above, including the star clicks, becomes active only here.
            bindingSet.Apply();
        }

        /// <summary>
        /// Builds the cash-back sentence from the translated template by inserting CashBackAmount
        /// at the {0} placeholder and making the amount bold and black.
        /// </summary>
        private SpannableString GetSpannableText()
        {
            string translatedText = "ReservationCompletedViewModel.CashBackInfo".GetTranslated();
            // A translation without the placeholder is returned unchanged and unstyled.
            if (translatedText.Contains("{0}") == false)
                return new SpannableString(translatedText);

            // For the template "You got {0} back" and the amount "2.50", the parts are "You got "
            // and " back". That gives "You got 2.50 back", with the styled span running from index
            // 8 to 12.
            string[] parts = translatedText.Split("{0}");

            SpannableString spannable = new SpannableString(parts[0] + ViewModel.CashBackAmount + parts[1]);
            // ExclusiveExclusive keeps any text later inserted at either edge of the amount out of
            // the bold and colour spans.
            spannable.SetSpan(
                new StyleSpan(global::Android.Graphics.TypefaceStyle.Bold),
                parts[0].Length,
                parts[0].Length + ViewModel.CashBackAmount.Length,
                global::Android.Text.SpanTypes.ExclusiveExclusive
                );
            spannable.SetSpan(
                new ForegroundColorSpan(global::Android.Graphics.Color.Black),
                parts[0].Length,
                parts[0].Length + ViewModel.CashBackAmount.Length,
                global::Android.Text.SpanTypes.ExclusiveExclusive
                );

            return spannable;
        }
    }
}
