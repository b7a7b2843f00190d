/*
 * Shows the reservation history in a recycler view and loads further pages as the user scrolls to
 * the end.
 */
using System;
using Android.Content;
using Android.Util;
using MelriFen.Core.ViewModels.Profile.MyTrips;
using MvvmCross.Binding.Binders;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Views;

namespace MelriFen.Android.Views.Profile.MyTrips
{
	public class MyTripsListView : MvxRecyclerView
    {
        #region fields

        private ReservationsHistoryViewModel _viewModel;

        private readonly MyTripsListItemAdapter _adapter;

        #endregion

        #region constructors

        public MyTripsListView(Context context, IAttributeSet attrs):base(context, attrs)
        {
            // The context must implement IMvxLayoutInflaterHolder, or this cast throws.
            _adapter = new MyTripsListItemAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
            Adapter = _adapter;
        }

        #endregion

        #region methods

        public void SetViewModel(ReservationsHistoryViewModel viewModel)
        {
            _viewModel = viewModel;

            // Each call adds another handler. When item a appears and a+1 reaches the item count
            // (e.g. count 20, a 19), the next page loads unless loading is under way; a null list
            // never triggers loading.
            _adapter.NewItemAppeared += (s, a) => 
            {
                if (_viewModel.IsLoading == false && _viewModel.MyDataFlat?.Count <= a + 1)
                {
                    _viewModel.LoadNextPage();
                }
            };
        }

        #endregion

    }
}
