/*
 * Builds one row for a saved payment card by inflating the item_payment layout into this
 * ConstraintLayout. It fills the name, the description and two brand icons from the view model
 * once. It then listens to the view model's PropertyChanged so the right-hand icon and the row
 * background follow IsDefault and IsEditMode. Text set here is not refreshed afterwards.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.ViewModels.ItemViewModels;
using System.ComponentModel;

namespace MelriFen.Android.Views.Profile.Payments
{
    public class PaymentCardItemView : ConstraintLayout
    {
        private readonly CreditCardItemViewModel _viewModel;
        private CachedImage _rightIconImageView;

        public PaymentCardItemView(Context context, CreditCardItemViewModel viewModel) : base(context)
        {
            // Must be assigned before Initialize runs, because Initialize and the handlers it
            // registers all read _viewModel.
            _viewModel = viewModel;

            Initialize(context);
        }

        private void Initialize(Context context)
        {
            // Passing this as the root attaches the layout's children to this view. If the result
            // is null, nothing is filled in, _rightIconImageView stays null and no change handler
            // is registered.
            var view = View.Inflate(context, Resource.Layout.item_payment, this);

            if (view is null)
            {
                return;
            }

            SetBackgroundResource(Resource.Drawable.block_white_02_12_16_ds);

            // Kept in a field because it is the only child updated after construction; the other
            // children are locals that are set once below.
            _rightIconImageView = view.FindViewById<CachedImage>(Resource.Id.item_payment_card_system);

            var titleTextView = view.FindViewById<TextView>(Resource.Id.item_payment_card_holder_name);
            var brandIcon = view.FindViewById<CachedImage>(Resource.Id.item_payment_card_holder_type);
            var descriptionTextView = view.FindViewById<TextView>(Resource.Id.item_payment_card_description);
            var descriptionTextBrandIcon = view.FindViewById<CachedImage>(Resource.Id.item_payment_card_type);
            titleTextView.Text = _viewModel.Name;
            brandIcon.SetImagePath(_viewModel.CardHolderTypeIcon);

            descriptionTextView.Text = _viewModel.Description;
            descriptionTextBrandIcon.SetImagePath(_viewModel.CardTypeIcon);

            // Applies the current IsDefault state before subscribing, so the first render already
            // has the right icon and background.
            ToggleDefault();

            // Only IsDefault and IsEditMode are matched by name; changes to any other property are
            // ignored.
            _viewModel.PropertyChanged += (_, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(CreditCardItemViewModel.IsDefault):
                        ToggleDefault();
                        break;
                    case nameof(CreditCardItemViewModel.IsEditMode):
                        AnimateEditModeChanges();
                        break;
                }
            };
        }

        /// <summary>
        /// For example, IsDefault true gives the bordered drawable and IsDefault false the plain
        /// one. The icon is re-read because RightIcon is also taken from the view model.
        /// </summary>
        private void ToggleDefault()
        {
            _rightIconImageView?.SetImagePath(_viewModel.RightIcon);
            SetBackgroundResource(_viewModel.IsDefault ? Resource.Drawable.block_white_02_12_border_ds : Resource.Drawable.block_white_02_12_16_ds);
        }

        /// <summary>
        /// Refreshes only the right icon from RightIcon; the background keeps whatever
        /// ToggleDefault last set.
        /// </summary>
        private void AnimateEditModeChanges()
        {
            _rightIconImageView?.SetImagePath(_viewModel.RightIcon);
        }
    }
}
