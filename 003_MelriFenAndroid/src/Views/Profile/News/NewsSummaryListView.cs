/*
 * Portrait screen listing news notifications under a collapsing toolbar, with a separate
 * empty-state panel. OnCreate builds the layout and navigation bar, then SetBindings connects the
 * list, progress bar and empty-state texts to NewsListViewModel. The empty state starts hidden and
 * is only recalculated when the view model reports a new MyDataFlat. At that point the panel, the
 * collapsing title and nested scrolling are switched together.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile;
using MelriFen.Core.ViewModels.Profile.News;
using Google.Android.Material.AppBar;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.News;

[Activity(Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
[MvxActivityPresentation]
public class NewsSummaryListView : BaseActivity<NewsListViewModel>
{
    private CollapsingToolbarLayout _collapsingToolbar;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        SetContentView(Resource.Layout.NewsNotificationListView);
        var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.notificationToolbar);
        _collapsingToolbar = FindViewById<CollapsingToolbarLayout>(Resource.Id.collapse_toolbar);

        // The toolbar's own title is blanked and the collapsing title turned off, so no title
        // shows until UpdateNoNotifications finds items.
        toolbar.Title = "";

        SetupNavigationBar(Resource.Id.notificationToolbar, Resource.Id.collapse_toolbar, "NewsListViewModel.Notifications".GetTranslated());
        _collapsingToolbar.TitleEnabled = false;

        // Layout and navigation bar are set up before base.OnCreate is called.
        base.OnCreate(savedInstanceState);
    }

    protected override void SetBindings()
    {
        var bindingSet = this.CreateBindingSet<NewsSummaryListView, NewsListViewModel>();
        NewsListView notificationsList = FindViewById<NewsListView>(Resource.Id.notifications_list);
        // The view model is handed over before ItemsSource is bound, so the paging handler is
        // attached when rows first appear.
        notificationsList.SetViewModel(ViewModel);
        notificationsList.ItemTemplateId = Resource.Layout.NewsNotificationListItemView;
        bindingSet.Bind(notificationsList).For(i => i.ItemsSource).To(vm => vm.MyDataFlat);
        // ItemClick is assigned once rather than bound, so it keeps the command instance present
        // at this moment.
        notificationsList.ItemClick = ViewModel.OpenNewsCommand;

        // Nested scrolling stays off until UpdateNoNotifications sees at least one item.
        notificationsList.NestedScrollingEnabled = false;

        var progressBar = FindViewById<ProgressBar>(Resource.Id.main_progress_bar);
        bindingSet.Bind(progressBar).For(t => t.Alpha).To(vm => vm.IsLoading);

        var notificationsUnavailableTitle = FindViewById<TextView>(Resource.Id.notifications_unavailable_title);
        bindingSet.Bind(notificationsUnavailableTitle).For(t => t.Text).ToFlyLocalizationId("NoNotifications").OneWay();
        var notificationsUnavailableDescription = FindViewById<TextView>(Resource.Id.notifications_unavailable_description);
        bindingSet.Bind(notificationsUnavailableDescription).For(t => t.Text).ToFlyLocalizationId("NoNotificationsBody").OneWay();
        // Hidden at start even though the list is empty, so the empty message does not flash
        // before the first load result arrives.
        FindViewById<ConstraintLayout>(Resource.Id.notifications_unavailable).Visibility = ViewStates.Gone;

        bindingSet.Apply();
        // Only a change of the whole MyDataFlat property reaches UpdateNoNotifications; items
        // added to the same collection instance raise no PropertyChanged here.
        ViewModel.PropertyChanged += (s, a) =>
        {
            if (a.PropertyName == nameof(ViewModel.MyDataFlat))
            {
                UpdateNoNotifications();
            }
        };
    }

    /// <summary>
    /// Reads MyDataFlat.Count directly, so it needs a non-null list when the property changes. With
    /// 0 items the panel shows, the title is off and nested scrolling is off. With 5 items the
    /// panel is gone and both are on.
    /// </summary>
    private void UpdateNoNotifications()
    {
        FindViewById<ConstraintLayout>(Resource.Id.notifications_unavailable).Visibility = ViewModel.MyDataFlat.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        _collapsingToolbar.TitleEnabled = ViewModel.MyDataFlat.Count != 0;
        FindViewById<NewsListView>(Resource.Id.notifications_list).NestedScrollingEnabled = ViewModel.MyDataFlat.Count > 0;
    }
}
