using MelriFen.Core.ViewModels.Profile.TripHistory.Items;

namespace MelriFen.Android.Views.Profile.TripHistory
{
    public partial class TripHistoryRecyclerView
    {
        partial class BaseTripHistoryItemViewHolder
        {
            /// <summary>
            /// Called by the adapter after the base bind has set the row's DataContext; a recycled
            /// holder leaves the previous row's paid event before following the new one.
            /// </summary>
            public void Bind()
            {
                if (_viewModel != null)
                {
                    _viewModel.PaidChanged -= OnPaidChanged;
                }

                _viewModel = DataContext as IBaseTripHistoryItemViewModel;
                if (_viewModel == null)
                {
                    return;
                }

                _assetName.Text = _viewModel.AssetName;
                _tripPrice.Text = _viewModel.TripPrice;
                _tripStartDate.Text = _viewModel.TripStartDateTime;

                _viewModel.PaidChanged += OnPaidChanged;
                AdjustPaid();
            }
        }
    }
}
