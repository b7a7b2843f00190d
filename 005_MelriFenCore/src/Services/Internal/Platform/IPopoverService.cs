/*
 * Contract for showing popovers, where each call returns a Task. Most results are bool, the
 * franchise popover returns a FranchisePopoverResult, and the items popover returns a nullable
 * int. Several popovers come in overload pairs, where one overload also takes a title and
 * subtitle.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelriFen.Core.Models;
using MelriFen.Core.ViewModels.Popover;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MelriFen.Api.Dto;

namespace MelriFen.Core.Services.Internal.Platform
{
    public interface IPopoverService
    {
        Task<bool> ShowFuelCardInfo(FuelCardsDto fuelCardDto);

        Task<bool> ShowFinishTripPopover();

        Task<bool> ShowInfoPopover(
            string title,
            string description,
            string buttonText);

        /// <summary>
        /// Differs from the previous overload only in taking an AttributedText description instead
        /// of a string.
        /// </summary>
        Task<bool> ShowInfoPopover(
            string title,
            AttributedText attributedDescription,
            string buttonText);

        Task<bool> ShowSwitchAccountPopover(SwitchUserPopoverViewModel viewModel);

        Task<bool> ShowFloatingStatefulPopover(BaseStatefulPopoverViewModel viewModel);

        /// <summary>
        /// The rate is a nullable double, so callers can pass null when there is no rate.
        /// </summary>
        Task<bool> ShowExtraDistanceRatePopover(double? distanceRate, string currencySymbol);

        Task<bool> ShowExtraDistanceRatePopover(
            string title,
            string subtitle,
            double? distanceRate,
            string currencySymbol);

        Task<bool> ShowExtraDurationRatePopover(
            double? dayRate,
            double? hourRate,
            double? minuteRate,
            string currencySymbol);

        Task<bool> ShowExtraDurationRatePopover(
            string title,
            string subtitle,
            double? dayRate,
            double? hourRate,
            double? minuteRate,
            string currencySymbol);

        /// <summary>
        /// Takes the price as a decimal, unlike the double rates above.
        /// </summary>
        Task<FranchisePopoverResult> ShowFranchisePopover(decimal franchisePrice, string currencySymbol);

        /// <summary>
        /// Generic over any reference type T; because the result is a nullable int, it can hold no
        /// value.
        /// </summary>
        Task<int?> ShowItemsPopover<T>(string title, string subtitle, List<T> itemViewModels)
            where T : class;
    }
}
