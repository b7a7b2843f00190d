/*
 * Trip history item that extends ITripHistoryItemViewModel with read-only display strings, paid
 * and last-item flags, and a click command. It adds two events: PaidChanged carries a bool and
 * Clicked carries an int.
 */
using System;
using MelriFen.Core.Enum;
using MelriFen.Core.Services.Internal;
using MelriFen.Core.Services.Internal.TranslationsService;
using MvvmCross.Commands;

namespace MelriFen.Core.ViewModels.Profile.TripHistory.Items
{
    public interface IBaseTripHistoryItemViewModel : ITripHistoryItemViewModel
    {
        event EventHandler<bool> PaidChanged;
        string AssetName { get; }
        string TripStartDateTime { get; }
        string TripPrice { get; }
        bool IsPaid { get; }
        bool IsLastItem { get; }
        IMvxCommand ItemClickedCommand { get; }
        event EventHandler<int> Clicked;
    }
}
