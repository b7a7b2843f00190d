/*
 * Recycler list for the discounts screen that mixes discount coupon rows with a cashback coupon
 * row that has a usage switch. The constructor installs the adapter and a vertical divider
 * decoration that reserves no space under the last row. The adapter picks a view type from the
 * item's view model class, inflates the matching cell layout, and after base binding calls the
 * holder's BindToViewModel to set the values that the bindings do not cover. When the items
 * collection changes, item decorations are invalidated on the main thread, so offsets are worked
 * out again for whichever row is now last.
 */
using System.Collections.Specialized;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.ItemViewModels;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace MelriFen.Android.Views.Profile.Discounts
{
    public class DiscountsRecyclerView : MvxRecyclerView
    {
        public DiscountsRecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The hosting context is cast to IMvxLayoutInflaterHolder, so this view can be created
            // only inside a context that implements it; otherwise construction throws
            // InvalidCastException.
            Adapter = new DiscountsRecyclerAdapter(new MvxAndroidBindingContext(context, (IMvxLayoutInflaterHolder)context));

            var divider = new MyDivider(context, LinearLayoutManager.Vertical);
            divider.Drawable = context.GetDrawable(Resource.Drawable.divider);
            AddItemDecoration(divider);
        }

        private sealed class DiscountsRecyclerAdapter : MvxRecyclerAdapter
        {
            private enum ItemViewType
            {
                /// <summary>
                /// DiscountCoupon is 0 and CashbackCoupon is 1; OnCreateViewHolder treats every
                /// value other than 1 as a discount cell.
                /// </summary>
                DiscountCoupon = default,
                CashbackCoupon,
            }

            /// <summary>
            /// Assigned in OnAttachedToRecyclerView and null before that, which is why the
            /// collection-change handler uses the null-conditional call.
            /// </summary>
            private DiscountsRecyclerView _recyclerView = null;

            public DiscountsRecyclerAdapter(IMvxAndroidBindingContext bindingContext) : base(bindingContext) { }

            public override int GetItemViewType(int position)
            {
                if (GetItem(position) is DiscountItemViewModel)
                    return (int)ItemViewType.DiscountCoupon;

                if (GetItem(position) is CashbackCouponItemViewModel)
                    return (int)ItemViewType.CashbackCoupon;

                // Items of neither type get the base view type; OnCreateViewHolder still gives
                // them a discount cell, but OnBindViewHolder skips the extra binding step for
                // them.
                return base.GetItemViewType(position);
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Each holder gets its own binding context, which shares the adapter's layout
                // inflater holder.
                var context = new MvxAndroidBindingContext(parent.Context, BindingContext.LayoutInflaterHolder);

                if (viewType == (int)ItemViewType.CashbackCoupon)
                {
                    var cashbackCouponView = InflateViewForHolder(parent, Resource.Layout.cell_cashback_coupon, context);
                    return new CashbackCouponViewHolder(cashbackCouponView, context);
                }

                var discountCouponView = InflateViewForHolder(parent, Resource.Layout.cell_discount_new, context);
                return new DiscountCouponViewHolder(discountCouponView, context);
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                // The base call assigns the item as the holder's DataContext, and BindToViewModel
                // reads it, so it must run first; otherwise a recycled holder would show the
                // previous item's values.
                base.OnBindViewHolder(holder, position);

                if (GetItem(position) is DiscountItemViewModel)
                    (holder as DiscountCouponViewHolder).BindToViewModel();
                else if (GetItem(position) is CashbackCouponItemViewModel)
                    (holder as CashbackCouponViewHolder).BindToViewModel();
            }

            public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
            {
                base.OnAttachedToRecyclerView(recyclerView);

                // The cast assumes this adapter is attached only to a DiscountsRecyclerView; any
                // other RecyclerView throws InvalidCastException here.
                _recyclerView = (DiscountsRecyclerView)recyclerView;
            }

            protected override void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                base.OnItemsSourceCollectionChanged(sender, e);

                // Invalidating decorations makes GetItemOffsets run again. After items are
                // appended, the row that used to be last gets its divider offset back. Posting
                // keeps the UI call on the main thread, whatever thread raised the change.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _recyclerView?.InvalidateItemDecorations();
                });
            }
        }

        private sealed class DiscountCouponViewHolder : MvxRecyclerViewHolder
        {
            /// <summary>
            /// Kept so the background tint can be reapplied for each bound item, because the tint
            /// is not part of the binding set.
            /// </summary>
            private readonly View _itemView;
            private readonly TextView _discountValid;

            public DiscountCouponViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                _itemView = itemView;
                _discountValid = itemView.FindViewById<TextView>(Resource.Id.cellDiscountDateOffer);

                var set = this.CreateBindingSet<DiscountCouponViewHolder, DiscountItemViewModel>();

                var valueLabel = itemView.FindViewById<TextView>(Resource.Id.cellDiscountValueOffer);
                set.Bind(valueLabel).For(t => t.Text).To(vm => vm.ValueLabel);

                var infoLabel = itemView.FindViewById<TextView>(Resource.Id.cellDiscountTitleOffer);
                set.Bind(infoLabel).For(t => t.Text).To(vm => vm.InfoLabel);

                var image = itemView.FindViewById<CachedImage>(Resource.Id.cellDiscountCachedImg);
                set.Bind(image).For(t => t.ImagePath).To(vm => vm.IconPath);

                set.Apply();
            }

            public void BindToViewModel()
            {
                if (DataContext is not DiscountItemViewModel viewModel)
                    return;

                // ParseColor accepts strings such as #RRGGBB or #AARRGGBB and throws on a string
                // it cannot parse.
                var backgroundColor = Color.ParseColor(viewModel.BackgroundColorHex);

                // A single-color state list tints the cell's background in every state, keeping
                // the drawable's shape but taking the item's color.
                _itemView.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(backgroundColor);
                _discountValid.Text = viewModel.DurationLeftLabel;
            }
        }

        private sealed class CashbackCouponViewHolder : MvxRecyclerViewHolder
        {
            private readonly AndroidX.AppCompat.Widget.SwitchCompat _cashbackSwitch;
            private CashbackCouponItemViewModel _viewModel;

            public CashbackCouponViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                var set = this.CreateBindingSet<CashbackCouponViewHolder, CashbackCouponItemViewModel>();

                // Tapping anywhere on the cell runs OpenLoyaltyDetailsCommand.
                set.Bind(itemView).For(t => t.BindClick()).To(vm => vm.OpenLoyaltyDetailsCommand);

                var titleLabel = itemView.FindViewById<TextView>(Resource.Id.cellCashbackCouponTitle);
                // The title is a translated string set once when the holder is created, not bound
                // to the view model.
                titleLabel.Text = "DiscountsViewModel.CashbackBalanceTitle".GetTranslated();

                var valueLabel = itemView.FindViewById<TextView>(Resource.Id.cellCashbackCouponValue);
                set.Bind(valueLabel).For(t => t.Text).To(vm => vm.ValueLabel);

                var infoLabel = itemView.FindViewById<TextView>(Resource.Id.cellCashbackCouponInfoLabel);
                set.Bind(infoLabel).For(t => t.Text).To(vm => vm.InfoLabel);

                _cashbackSwitch = itemView.FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.cellCashbackCouponSwitch);
                // OneWay: the switch shows UseLoyaltyGifts, but a user toggle does not write back
                // to it; the CheckedChange handler sends the change through
                // UpdateLoyaltyGiftUsageCommand instead.
                set.Bind(_cashbackSwitch).For(t => t.Checked).To(vm => vm.UseLoyaltyGifts).OneWay();

                set.Bind(_cashbackSwitch).For(t => t.Enabled).To(vm => vm.IsUsageToggleEnabled);

                set.Apply();
            }

            public void BindToViewModel()
            {
                _viewModel = DataContext as CashbackCouponItemViewModel;
                if (_viewModel == null)
                    return;

                // The handler uses the view model captured in _viewModel, so it acts on the item
                // most recently bound to this holder.
                _cashbackSwitch.CheckedChange += _cashbackSwitch_CheckedChange;
            }

            private void _cashbackSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                // The command runs only when the switch and the view model disagree. For example,
                // if UseLoyaltyGifts is false and the user turns the switch on, true differs from
                // false and the command runs. If the binding later sets Checked to true to match
                // the model, the values are equal and nothing runs again.
                if (_viewModel.UseLoyaltyGifts != e.IsChecked)
                    _viewModel.UpdateLoyaltyGiftUsageCommand.Execute();
            }

            public override void OnDetachedFromWindow()
            {
                // Unsubscribing on detach stops a holder that has left the window from sending
                // toggles for its view model.
                _cashbackSwitch.CheckedChange -= _cashbackSwitch_CheckedChange;
                base.OnDetachedFromWindow();
            }
        }

        private sealed class MyDivider : DividerItemDecoration
        {
            public MyDivider(Context context, int orientation) : base(context, orientation) { }

            public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
            {
                // For the row at adapter position ItemCount - 1 (for example, position 2 of 3
                // items), the offsets are cleared so no divider space is reserved below it.
                if (parent.GetChildAdapterPosition(view) == state.ItemCount - 1)
                {
                    outRect.SetEmpty();
                    return;
                }
                base.GetItemOffsets(outRect, view, parent, state);
            }
        }
    }
}
