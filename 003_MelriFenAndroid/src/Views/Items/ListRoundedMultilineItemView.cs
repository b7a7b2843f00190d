/*
 * Shows one rounded, multiline list entry: a title, a subtitle, a left icon and a right chevron
 * icon. All four are read once from a ListRoundedMultilineItemViewModel during construction, so
 * later changes to the view model do not reach the view.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Core.ViewModels.ItemViewModels;
using JetBrains.Annotations;

namespace MelriFen.Android.Views.Items
{
    public class ListRoundedMultilineItemView : ConstraintLayout
    {
        private readonly ListRoundedMultilineItemViewModel _viewModel;

        public ListRoundedMultilineItemView(Context context, ListRoundedMultilineItemViewModel viewModel)
            : base(context)
        {
            // This must be assigned before Initialize runs, because Initialize reads _viewModel
            // for every label and icon instead of taking it as an argument.
            _viewModel = viewModel;

            Initialize(context);
        }

        private void Initialize(Context context)
        {
            var view = Inflate(context, Resource.Layout.list_rounded_view_multiline, this);
            if (view == null) return;
            SetBackgroundResource(Resource.Drawable.white_rounded_corners);

            view.FindViewById<TextView>(Resource.Id.list_rounded_multiline_title_label).Text = _viewModel.Title;
            view.FindViewById<TextView>(Resource.Id.list_rounded_multiline_subtitle_label).Text = _viewModel.Subtitle;
            view.FindViewById<Controls.CachedImage>(Resource.Id.list_rounded_multiline_icon_view).SetImagePath(_viewModel.LeftIconName);
            view.FindViewById<Controls.CachedImage>(Resource.Id.list_rounded_multiline_chevron_icon_view).SetImagePath(_viewModel.RightIconName);
        }
    }
}
