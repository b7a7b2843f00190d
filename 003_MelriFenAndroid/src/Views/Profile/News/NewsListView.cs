/*
 * Recycler list of news items that asks its view model for the next page once the row at the end
 * of the loaded data comes into view, as long as no load is already running.
 */
using Android.Content;
using Android.Util;
using MelriFen.Android.Controls;
using MelriFen.Core.ViewModels.Profile.News;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Object = Java.Lang.Object;

namespace MelriFen.Android.Views.Profile.News;

public class NewsListView : MvxRecyclerView
{
    private readonly NewsListItemAdapter _adapter;
    private NewsListViewModel _viewModel;

    public NewsListView(Context context, IAttributeSet attrs)
        : base(context, attrs)
    {
        // The hosting context is cast to IMvxLayoutInflaterHolder, so this view only works inside
        // a context that implements it.
        _adapter = new NewsListItemAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        Adapter = _adapter;
    }

    public void SetViewModel(NewsListViewModel viewModel)
    {
        _viewModel = viewModel;
        // Each call adds another handler to the adapter. With 20 loaded items, position 19 gives
        // 20 <= 20 and loads a page; a null MyDataFlat makes the lifted comparison false, so
        // nothing loads.
        _adapter.NewItemAppeared += (s, a) =>
        {
            if (!_viewModel.IsLoading && _viewModel.MyDataFlat?.Count <= a + 1)
            {
                _viewModel.LoadNextPage();
            }
        };
    }
}
