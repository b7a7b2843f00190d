/*
 * Shows the app's native popovers over MainView and turns each one into a task for the caller.
 * Each method makes a TaskCompletionSource, hands it to the popover view and returns its task, so
 * when the task finishes and with what value is decided by that view, not by this service. When
 * MainView.Instance is null, nothing is shown and a default comes back at once: false, a canceled
 * franchise result, or null for the item list. Only the stateful popover is built on the main
 * thread; the others are built on the calling thread.
 */
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Api.Dto;
using System.Threading.Tasks;
using Android.Views;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Items;
using MelriFen.Android.Views.Misc;
using MelriFen.Android.Views.Popover;
using MelriFen.Core.Models;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.ItemViewModels;
using MelriFen.Core.ViewModels.Profile.SwitchUser;

namespace MelriFen.Android.Services
{
    public class PopoverService : IPopoverService
    {
        public Task<bool> ShowFuelCardInfo(FuelCardsDto fuelCardDto)
        {
            if (MainView.Instance == null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();
            
            var builder = new FuelCardPopover(MainView.Instance, fuelCardDto, tcs);
            builder.Show();

            return tcs.Task;
        }

        public Task<bool> ShowExtraDurationRatePopover(double? dayRate, double? hourRate, double? minuteRate, string currencySymbol)
        {
            if (MainView.Instance is null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();

            var builder = new ExtraDurationRatePopover(MainView.Instance, dayRate, hourRate, minuteRate, currencySymbol, tcs);
            builder.Show();

            return tcs.Task;
        }

        /// <summary>
        /// Same as the overload above, with a caller-supplied title and subtitle passed ahead of
        /// the context.
        /// </summary>
        public Task<bool> ShowExtraDurationRatePopover(string title, string subtitle, double? dayRate, double? hourRate, double? minuteRate, string currencySymbol)
        {
            if (MainView.Instance is null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();

            var builder = new ExtraDurationRatePopover(title, subtitle, MainView.Instance, dayRate, hourRate, minuteRate, currencySymbol, tcs);
            builder.Show();

            return tcs.Task;
        }

        public Task<bool> ShowExtraDistanceRatePopover(double? distanceRate, string currencySymbol)
        {
            if (MainView.Instance is null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();

            var builder = new ExtraDistanceRatePopover(MainView.Instance, distanceRate, currencySymbol, tcs);
            builder.Show();

            return tcs.Task;
        }

        /// <summary>
        /// Same as the overload above, with a caller-supplied title and subtitle passed ahead of
        /// the context.
        /// </summary>
        public Task<bool> ShowExtraDistanceRatePopover(string title, string subtitle, double? distanceRate, string currencySymbol)
        {
            if (MainView.Instance is null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();

            var builder = new ExtraDistanceRatePopover(title, subtitle, MainView.Instance, distanceRate, currencySymbol, tcs);
            builder.Show();

            return tcs.Task;
        }

        public Task<bool> ShowFinishTripPopover()
        {
            if (MainView.Instance == null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();
            
            var builder = new FinishTripPopover(MainView.Instance, tcs);
            builder.Show();

            return tcs.Task;
        }

        public Task<bool> ShowInfoPopover(string title, string description, string buttonText)
        {
            if (MainView.Instance == null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();
            
            var builder = new InfoPopover(MainView.Instance, title, description, buttonText, tcs);
            builder.Show();

            return tcs.Task;
        }
        
        public Task<bool> ShowInfoPopover(string title, AttributedText attributedDescription, string buttonText)
        {
            if (MainView.Instance == null)
            {
                return Task.FromResult(false);
            }

            var tcs = new TaskCompletionSource<bool>();
            
            var builder = new InfoPopover(MainView.Instance, title, attributedDescription, buttonText, tcs);
            builder.Show();

            return tcs.Task;
        }

        public Task<bool> ShowSwitchAccountPopover(SwitchUserPopoverViewModel viewModel)
        {
            if (MainView.Instance == null) return Task.FromResult(false);
            var tcs = new TaskCompletionSource<bool>();

            var builder = new SwitchUserPopover(MainView.Instance, viewModel, tcs);
            builder.Show();

            return tcs.Task;
        }

        public Task<bool> ShowFloatingStatefulPopover(BaseStatefulPopoverViewModel viewModel)
        {
            if (MainView.Instance == null)
            {
                return Task.FromResult(false);
            }

            // The task is returned at once, before the main thread has built and shown the
            // popover.
            var dismissTcs = new TaskCompletionSource<bool>();

            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
            {
                var builder = new PopoverBuilder();
                var popover = builder.GetStatefulPopover(MainView.Instance, dismissTcs, viewModel);
                popover.Show();
            });

            return dismissTcs.Task;
        }

        public Task<FranchisePopoverResult> ShowFranchisePopover(decimal franchisePrice, string currencySymbol)
        {
            if (MainView.Instance == null)
            {
                // Without a view, the franchise result reports a cancellation rather than
                // throwing.
                return Task.FromResult(new FranchisePopoverResult {IsCanceled = true});
            }

            var tcs = new TaskCompletionSource<FranchisePopoverResult>();
            var popover = new FranchisePopover(MainView.Instance, tcs, franchisePrice, currencySymbol);
            popover.Show();

            return tcs.Task;
        }

        /// <summary>
        /// Builds one row view for each item view model and shows all the rows in a list popover.
        /// The task's int? value is whatever the popover sets, and it is null when there is no
        /// view.
        /// </summary>
        public Task<int?> ShowItemsPopover<T>(string title, string subtitle, List<T> itemViewModels) where T : class
        {
            if (MainView.Instance == null) return Task.FromResult(default(int?));

            var items = new List<View>();
            var tcs = new TaskCompletionSource<int?>();

            // The spacing stays null until a driver-license or multiline item appears; ??= keeps
            // the first value, and GetValueOrDefault turns an unset value into 0. For example, a
            // list of only help options gets 0 and 0, while a list with any driver-license or
            // multiline item gets a top margin of 8 and a bottom padding of 20.
            int? topMargin = default;
            int? bottomPadding = default;
            
            // An empty list still shows a popover, with no rows and zero spacing.
            foreach (var itemViewModel in itemViewModels)
            {
                switch (itemViewModel)
                {
                    case GetHelpOptionItemViewModel getHelpViewModel:
                    {
                        items.Add(new GetHelpOptionItemView(MainView.Instance, getHelpViewModel));
                        break;
                    }
                    case DriverLicenseVerifyTypeItemViewModel typeViewModel:
                    {
                        items.Add(new DriverLicenseVerifyTypeItemView(MainView.Instance, typeViewModel));
                        topMargin ??= 8;
                        bottomPadding ??= 20;
                        break;
                    }
                    case ListRoundedMultilineItemViewModel multilineViewModel:
                    {
                        items.Add(new ListRoundedMultilineItemView(MainView.Instance, multilineViewModel));
                        topMargin ??= 8;
                        bottomPadding ??= 20;
                        break;
                    }
                    default:
                        // Any other view-model type throws after the earlier rows have been
                        // created, and nothing is shown. Because the method is not async, the
                        // exception reaches the caller directly instead of faulting a task.
                        throw new ArgumentOutOfRangeException(nameof(itemViewModel), itemViewModel, null);
                }
            }

            var popover = new ListContentPopover(MainView.Instance, title, subtitle, items, bottomPadding.GetValueOrDefault(), topMargin.GetValueOrDefault(), tcs);
            popover.Show();

            return tcs.Task;
        }
    }
}
