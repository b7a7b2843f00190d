/*
 * Shows the figures of a completed reservation and collects a star rating. A rating of three or
 * less opens FeedbackViewModel as a skippable child, and this screen closes when that view returns
 * true. Higher ratings are submitted directly and go back; a five-star rating with network access
 * also requests a store review. Every formatted figure shows "--" when no reservation was passed
 * in.
 */
using MelriFen.Api.Dto;
using MelriFen.Core.Messages;
using MelriFen.Core.Services.Business.Feedback;
using MelriFen.Core.Services.Internal.Country;
using MelriFen.Core.Services.Internal.Snackbar;
using MelriFen.Core.Utils;
using MvvmCross.Commands;
using Plugin.StoreReview;
using System;
using System.Threading.Tasks;
using MelriFen.Core.ViewModels.Misc.Snackbar;
using MelriFen.Core.Extensions;

namespace MelriFen.Core.ViewModels.Misc.Feedback
{
    public class ReservationCompletedViewModel : BaseViewModel<ReservationHistoryDto>
    {
        private const int MaxRating = 5;

        private readonly ICountryManager _countryManager;
        private readonly IFeedbackService _feedbackService;
        private readonly ISnackbarService _snackbarService;

        public ReservationCompletedViewModel(ICountryManager countryManager, IFeedbackService feedbackService, ISnackbarService snackbarService)
        {
            _countryManager = countryManager;
            _feedbackService = feedbackService;
            _snackbarService = snackbarService;

            BackCommand = new MvxAsyncCommand<int?>(new Func<int?, Task>(BackCommandBehaviour), null);
            FeedbackGivenCommand = new MvxAsyncCommand<int>(FeedbackGivenCommandBehaviour);
        }

        public ReservationHistoryDto CompletedReservation { get; set; }

        /// <summary>
        /// N2 formats to two decimals, followed by the current country's currency symbol.
        /// </summary>
        public string CompletedTotalPrice => CompletedReservation != null ? $"{CompletedReservation.TotalPriceWithVAT:N2}" + " " + _countryManager.CurrentCountryConfig.CurrencySymbol : "--";

        public string TotalPriceWithSubscription => CompletedReservation != null ? $"{CompletedReservation.TotalPriceWithWithSubsciption:N2}" + " " + _countryManager.CurrentCountryConfig.CurrencySymbol : "--";

        public string Duration => CompletedReservation != null ? CompletedReservation.Duration.GetTranslatedAndFormatted() : "--";

        public string Distance => CompletedReservation != null ? $"{CompletedReservation.Distance} km" : "--";

        /// <summary>
        /// Sums cash back and loyalty discount, so 1.50 plus 0.50 shows as 2.00.
        /// </summary>
        public string CashBackAmount => CompletedReservation != null ? $"{GetCashbackAmount()} {_countryManager.CurrentCountryConfig.CurrencySymbol}" : "--";

        /// <summary>
        /// Hidden when the sum is zero or there is no reservation.
        /// </summary>
        public bool IsCashBackInfoVisible => GetCashbackAmount() > decimal.Zero;

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModalWrappedInNavController;

        public override void Prepare(ReservationHistoryDto parameter)
        {
            CompletedReservation = parameter;
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            // Each time this view appears, the main view is switched to its map tab.
            MainViewModel.Instance.ShowTabInteraction.Raise(MainViewTab.Map);
        }

        public MvxAsyncCommand<int> FeedbackGivenCommand { get; set; }
        public MvxAsyncCommand<int?> BackCommand { get; set; }

        /// <summary>
        /// Tracks the rating, which is null when back is pressed without a rating, with an empty
        /// reason name before navigating back.
        /// </summary>
        protected Task BackCommandBehaviour(int? rating = null)
        {
            EventTracker.TripFeedbackStarRating(CompletedReservation, rating, "");
            return base.BackCommandBehaviour();
        }

        protected async Task FeedbackGivenCommandBehaviour(int rating)
        {
            if (rating <= 3)
            {
                // Subscribes before navigating so the result is not missed; ClassName is passed as
                // the result name so that OnFeedbackNavigationResultMessage can ignore results
                // meant for other screens.
                NavigationResultMessageToken = CommonService.Messenger.SubscribeOnThreadPoolThread<NavigationResultMessage<bool>>(async msg => await OnFeedbackNavigationResultMessage(msg));
                await Navigation.Navigate<FeedbackViewModel, FeedbackViewModel.NavParameter>
                        (new FeedbackViewModel.NavParameter(CompletedReservation, false, ClassName, IOSPresenterType.Child, rating, true));
            }
            else
            {
                // Not awaited, and its result is ignored; this screen goes back whether or not the
                // submission succeeds.
                _feedbackService.Add(new SubmitFeedbackDto { ReservationId = CompletedReservation?.Id, Rating = rating });
                await BackCommandBehaviour(rating);

                // A failed review request is only logged.
                if (rating == MaxRating && NetworkService.IsNetworkAvailable)
                {
                    try
                    {
                        await CrossStoreReview.Current.RequestReview(false);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e.Message, nameof(FeedbackGivenCommandBehaviour));
                    }
                }

                _snackbarService.Show(new SnackbarViewModel
                {
                    Message = "ReservationCompletedViewModel.MessageAfterGivenFeedback".GetTranslated()
                });
            }
        }

        private async Task OnFeedbackNavigationResultMessage(NavigationResultMessage<bool> navigationResultMessage)
        {
            // Ignores results addressed to other screens, and closes only when the feedback view
            // reports true, whether the feedback was sent or skipped.
            if (!OnNavigationResultMessage(navigationResultMessage.NameFor))
                return;

            if (navigationResultMessage?.Parameter ?? false)
            {
                await Navigation.Close(this);
            }
        }

        private decimal GetCashbackAmount()
        {
            if (CompletedReservation == null)
                return decimal.Zero;

            return CompletedReservation.CashBackAmount + CompletedReservation.LoyaltyDiscountAmount;
        }
    }
}
