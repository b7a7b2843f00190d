/*
 * Binds one news entry's view model to its row views: a section header shown only for the first
 * item of a section, title text in two styles switched by read state, description, date and an
 * unread badge. The bindings are built and applied once in the constructor, so each recycled
 * holder only swaps its DataContext. The icon is not bound; SetIcon loads it from the current
 * DataContext on demand.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Profile.News;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace MelriFen.Android.Views.Profile.News;

public class NewsListItemViewHolder : MvxRecyclerViewHolder
{
    private readonly CachedImage _mainIcon;
    public NewsListItemViewHolder(View itemView, IMvxAndroidBindingContext context)
        : base(itemView, context)
    {
        var bindingSet = this.CreateBindingSet<NewsListItemViewHolder, NewsItemViewModel>();

        // The header's text and visibility both come from the item, so only the first row of each
        // section shows a title.
        var sectionTextView = itemView.FindViewById<TextView>(Resource.Id.bookingsSectionTitle);
        bindingSet.Bind(sectionTextView).For(t => t.Text).To(vm => vm.SectionName).OneWay();
        bindingSet.Bind(sectionTextView).For(t => t.Visibility).To(vm => vm.IsFirstInSection).WithConversion<BooleanToVisibiltyValueConverter>();

        var backgroundShadow = itemView.FindViewById<FrameLayout>(Resource.Id.remainedHourseInfo);
        bindingSet.Bind(backgroundShadow).For(t => t.Visibility).To(vm => vm.IsFirstInSection).WithConversion<BooleanToVisibiltyValueConverter>(true);

        var titleUnreadTextView = itemView.FindViewById<TextView>(Resource.Id.orderLocationTitle);
        bindingSet.Bind(titleUnreadTextView).For(t => t.Text).To(vm => vm.Title).OneWay();
        // Alpha is bound straight to IsRead with no converter, unlike the visibility bindings
        // around it.
        bindingSet.Bind(titleUnreadTextView).For(t => t.Alpha).To(vm => vm.IsRead);

        var titleTextView = itemView.FindViewById<TextView>(Resource.Id.orderLocationTitleBolt);
        bindingSet.Bind(titleTextView).For(t => t.Text).To(vm => vm.Title).OneWay();
        bindingSet.Bind(titleTextView).For(t => t.Visibility).To(vm => vm.IsRead).WithConversion<BooleanToVisibiltyValueConverter>(true);

        var descriptionTextView = itemView.FindViewById<TextView>(Resource.Id.orderLocationSubtitle);
        bindingSet.Bind(descriptionTextView).For(t => t.Text).To(vm => vm.ShortDescription).OneWay();

        var timeTextView = itemView.FindViewById<TextView>(Resource.Id.bookingNotificationDate);
        bindingSet.Bind(timeTextView).For(t => t.Text).To(vm => vm.Date).OneWay();

        var badge = itemView.FindViewById<CachedImage>(Resource.Id.bookingNotificationBadge);
        bindingSet.Bind(badge).For(t => t.Visibility).To(vm => vm.IsRead).WithConversion<BooleanToVisibiltyValueConverter>(true);

        bindingSet.Apply();

        // The icon view is kept in a field rather than bound, so SetIcon can reach it later.
        _mainIcon = itemView.FindViewById<CachedImage>(Resource.Id.bookingNotificationIcon);
    }

    /// <summary>
    /// Expects DataContext to be a NewsItemViewModel; any other value makes vm null and the IconUrl
    /// read throws.
    /// </summary>
    public void SetIcon()
    {
        if (_mainIcon == null)
        {
            return;
        }

        var vm = DataContext as NewsItemViewModel;
        if (!string.IsNullOrEmpty(vm.IconUrl))
        {
            // RecyclerView reuses holders, so the fallback background a previous item may have set
            // is cleared before the remote image is loaded.
            _mainIcon.Background = null;
            _mainIcon.SetImagePath(vm.IconUrl);
        }
        else
        {
            // With no URL, the fallback is found by name in the mipmap resources of the app's own
            // package.
            _mainIcon.SetBackgroundResource(_mainIcon.Context.Resources.GetIdentifier("toast_news", "mipmap", _mainIcon.Context.PackageName));
        }
    }
}
