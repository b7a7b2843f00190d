/*
 * Builds one help-article row from a UserInformationItemViewModel, with a title, a separator, and
 * a chevron that gives way to a progress spinner while the article loads. The title and separator
 * are set once at construction. After that, only IsLoading is tracked, through a PropertyChanged
 * handler that holds on to the child views it found.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.ViewModels.ItemViewModels;

namespace MelriFen.Android.Views.Map.AssetDrawer
{
    public class IntercomArticleItemView : ConstraintLayout
    {
        public IntercomArticleItemView(Context context, UserInformationItemViewModel viewModel) : base(context)
        {
            Initialize(context, viewModel);
        }

        private void Initialize(Context context, UserInformationItemViewModel viewModel)
        {
            var view = View.Inflate(context, Resource.Layout.intercom_article_item_view, this);

            var titleTextView = view.FindViewById<TextView>(Resource.Id.intercomArticleItem_textViewTitle);
            var separatorFrameLayout = view.FindViewById<FrameLayout>(Resource.Id.intercomArticleItem_separator);
            var chevronRight = view.FindViewById<CachedImage>(Resource.Id.intercomArticleItem_chevronRight);
            var loadingIndicator = view.FindViewById<ProgressBar>(Resource.Id.intercomArticleItem_loadingIndicator);

            titleTextView.Text = viewModel.Title;
            // A hidden separator is set to Invisible rather than Gone, so the row keeps the same
            // height either way.
            separatorFrameLayout.Visibility = viewModel.IsSeparatorVisible ? ViewStates.Visible : ViewStates.Invisible;

            // Visibility changes only when IsLoading is raised, so until then the chevron and
            // spinner show whatever the layout declares. While loading, the chevron becomes
            // Invisible so its space is kept. Afterwards the spinner becomes Gone.
            viewModel.PropertyChanged += (_, e) =>
                {
                    if (e.PropertyName == nameof(viewModel.IsLoading))
                    {
                        if (viewModel.IsLoading)
                        {
                            chevronRight.Visibility = ViewStates.Invisible;
                            loadingIndicator.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            chevronRight.Visibility = ViewStates.Visible;
                            loadingIndicator.Visibility = ViewStates.Gone;
                        }
                    }
                };
        }
    }
}
