/*
 * Sets up a trip history list whose adapter picks one of three row layouts from the runtime type
 * of each item view model: a trip, a section header or a last-section item. After MvvmCross
 * assigns each holder its data context, the adapter calls that holder's Bind, which sets text,
 * margins and backgrounds directly. Trip and last-section holders share a base that caches colors
 * and child views and routes taps to the item view model's command. Header holders pick a white
 * background and a 12dp top margin for the first section, and a drawable background with 20dp for
 * the others.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Localization;
using MelriFen.Core.ViewModels.Profile.TripHistory.Items;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Localization;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Views.Profile.TripHistory
{
    public partial class TripHistoryRecyclerView : MvxRecyclerView
    {
        public TripHistoryRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The hosting context must implement IMvxLayoutInflaterHolder; otherwise this cast
            // throws InvalidCastException.
            Adapter = new TripHistoryRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));
        }

        public class TripHistoryRecyclerAdapter : MvxRecyclerAdapter
        {
            /// <summary>
            /// The members keep their default values 0, 1 and 2, which serve directly as
            /// RecyclerView view type numbers.
            /// </summary>
            private enum ItemViewType
            {
                Item,
                Header,
                Footer
            }

            public TripHistoryRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext)
            {
            }

            /// <summary>
            /// Items are classified by type in the order trip, header, footer; the first match
            /// decides the layout.
            /// </summary>
            public override int GetItemViewType(int position)
            {
                if (GetItem(position) is TripHistoryItemViewModel)
                {
                    return (int)ItemViewType.Item;
                }

                if (GetItem(position) is TripHistorySectionHeaderViewModel)
                {
                    return (int)ItemViewType.Header;
                }

                if (GetItem(position) is TripHistoryLastSectionItemViewModel)
                {
                    return (int)ItemViewType.Footer;
                }

                // Any other item gets the base view type, and OnCreateViewHolder throws
                // ArgumentException unless that number happens to be 0, 1 or 2.
                return base.GetItemViewType(position);
            }

            public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each holder gets its own binding context, built on the parent's context and
                // sharing the adapter's inflater holder.
                var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);
                switch ((ItemViewType)viewType)
                {
                    case ItemViewType.Item:
                        return new TripHistoryItemViewHolder(InflateViewForHolder(parent, Resource.Layout.listview_triphistoryitem, context), context);

                    case ItemViewType.Header:
                        return new TripHistorySectionHeaderViewHolder(InflateViewForHolder(parent, Resource.Layout.listview_triphistoryheaderitem, context), context);

                    case ItemViewType.Footer:
                        return new TripHistoryLastSectionItemViewHolder(InflateViewForHolder(parent, Resource.Layout.listview_triphistoryfooteritem, context), context);

                    default:
                        throw new ArgumentException($"Unrecognized viewType: {viewType}");
                }
            }

            public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
            {
                // The base call assigns the item as the holder's DataContext first, so each Bind
                // below reads the current item rather than the one the holder showed before
                // recycling.
                base.OnBindViewHolder(holder, position);
                switch (GetItemViewType(position))
                {
                    case (int)ItemViewType.Item:
                        (holder as TripHistoryItemViewHolder).Bind();
                        return;

                    case (int)ItemViewType.Header:
                        (holder as TripHistorySectionHeaderViewHolder).Bind();
                        return;

                    case (int)ItemViewType.Footer:
                        (holder as TripHistoryLastSectionItemViewHolder).Bind();
                        return;
                }
            }
        }

        sealed class TripHistorySectionHeaderViewHolder : MvxRecyclerViewHolder
        {
            /// <summary>
            /// Margins are given in dp and converted to pixels once, in the constructor, for the
            /// device's density.
            /// </summary>
            private const int FirstSectionTopMargin = 12;
            private const int OtherSectionTopMargin = 20;
            private readonly int _firstSectionTopMargin;
            private readonly int _otherSectionTopMargin;
            private readonly TextView _title;
            private readonly ConstraintLayout _headerLayout;

            public TripHistorySectionHeaderViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                _firstSectionTopMargin = DensityHelper.DpToPx(FirstSectionTopMargin, itemView.Context);
                _otherSectionTopMargin = DensityHelper.DpToPx(OtherSectionTopMargin, itemView.Context);

                _title = itemView.FindViewById<TextView>(Resource.Id.sectionTitleTextView);
                _headerLayout = itemView.FindViewById<ConstraintLayout>(Resource.Id.HeaderLayout);
            }

            public void Bind()
            {
                // A holder whose data context is not a header item is left unchanged.
                if (!(DataContext is TripHistorySectionHeaderViewModel item))
                {
                    return;
                }

                _title.Text = item.Title;
                // For example, the first section gets a white background and a 12dp top margin, so
                // it sits flush under the toolbar; later sections use the drawable background and
                // a 20dp top margin.
                if (item.IsFirstSection)
                {
                    _headerLayout.SetBackgroundColor(Color.White);
                    SetTitleTopMargin(_firstSectionTopMargin);
                }
                else
                {
                    _headerLayout.SetBackgroundResource(Resource.Drawable.rectangle_headeritem_bg);
                    SetTitleTopMargin(_otherSectionTopMargin);
                }
            }

            private void SetTitleTopMargin(int value)
            {
                var layoutParams = (ConstraintLayout.LayoutParams)_title.LayoutParameters;
                layoutParams.TopMargin = value;
                // Assigning LayoutParameters back makes the view request a layout pass, so the new
                // margin takes effect.
                _title.LayoutParameters = layoutParams;
            }
        }

        sealed class TripHistoryItemViewHolder : BaseTripHistoryItemViewHolder
        {
            public TripHistoryItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                // The whole row is the tap target for trip items.
                itemView.Click += (_, __) => OnClick();
            }
        }

        sealed class TripHistoryLastSectionItemViewHolder : BaseTripHistoryItemViewHolder
        {
            public TripHistoryLastSectionItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                // Footer rows hide the left column, and only the inner item layout takes taps, not
                // the full row.
                itemView.FindViewById<FrameLayout>(Resource.Id.oddLeftView).Visibility = ViewStates.Gone;

                itemView.FindViewById<ConstraintLayout>(Resource.Id.itemLayout).Click += (_, __) => OnClick();
            }
        }

        partial class BaseTripHistoryItemViewHolder : MvxRecyclerViewHolder
        {
            private readonly Color _colorRedDark;
            private readonly Color _colorGrayscaleDarkest;

            private readonly TextView _assetName;
            private readonly TextView _tripPrice;
            private readonly TextView _tripStartDate;
            private readonly CachedImage _iconAttention;

            private IBaseTripHistoryItemViewModel _viewModel;

            public BaseTripHistoryItemViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                // Colors are read once per holder by parsing the resources' string form, rather
                // than on every bind.
                _colorRedDark = Color.ParseColor(itemView.Context.Resources.GetString(Resource.Color.colorRedDark));
                _colorGrayscaleDarkest = Color.ParseColor(itemView.Context.Resources.GetString(Resource.Color.colorGrayscaleDarkest));

                _assetName = itemView.FindViewById<TextView>(Resource.Id.assetName);
                _tripPrice = itemView.FindViewById<TextView>(Resource.Id.priceTextView);
                _tripStartDate = itemView.FindViewById<TextView>(Resource.Id.dateTextView);
                _iconAttention = itemView.FindViewById<CachedImage>(Resource.Id.attentionIconImageView);
            }

            void AdjustPaid()
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (_viewModel.IsPaid)
                    {
                        _tripPrice.SetTextColor(_colorGrayscaleDarkest);
                        _iconAttention.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        _tripPrice.SetTextColor(_colorRedDark);
                        _iconAttention.Visibility = ViewStates.Visible;
                    }
                });
            }

            protected void OnClick()
            {
                // With no view model assigned, a tap does nothing.
                _viewModel?.ItemClickedCommand.Execute();
            }

            void OnPaidChanged(object sender, bool wasPaid)
            {
                AdjustPaid();
            }
        }
    }
}
