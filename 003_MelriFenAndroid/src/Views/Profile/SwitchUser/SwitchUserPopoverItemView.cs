/*
 * Builds one row of the switch-user popover from a SwitchUserItemViewModel, either an existing
 * account or the entry for creating a personal user. The layout is inflated into this view and
 * filled once from the view model; no property changes are observed afterwards. The item type, the
 * selection state and ForceShowChevronForNonCreate together choose the background and decide which
 * of the details group, create text, chevron and Switch button are visible. Tapping the Switch
 * button or the whole row runs the item's command and then the close command with the item's type.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Utils;
using MelriFen.Core.Enum;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MvvmCross.Commands;

namespace MelriFen.Android.Views.Profile.SwitchUser
{
    public class SwitchUserPopoverItemView : ConstraintLayout
    {
        /// <summary>
        /// Nothing is stored in fields; the view model and the close command are captured only by
        /// the click handlers created in Initialize.
        /// </summary>
        public SwitchUserPopoverItemView(Context context, SwitchUserItemViewModel vm, MvxCommand<SwitchUserItemType> closeCommand) : base(context)
        {
            Initialize(context, vm, closeCommand);
        }

        private void Initialize(Context context, SwitchUserItemViewModel viewModel, MvxCommand<SwitchUserItemType> closeCommand)
        {
            var view = View.Inflate(context, Resource.Layout.view_switch_user_popup_item, this);

            // If inflation yields null, the row stays empty and has no click handlers.
            if (view is null)
            {
                return;
            }

            var title = view.FindViewById<TextView>(Resource.Id.switch_user_popup_item_title);
            var description = view.FindViewById<TextView>(Resource.Id.switch_user_popup_item_description);
            var chevron = view.FindViewById<ImageView>(Resource.Id.switch_user_popup_item_chevron);
            var createPersonalUser = view.FindViewById<TextView>(Resource.Id.switch_user_popup_item_create_personal_account_description);

            title.Text = viewModel.Name;
            description.Text = viewModel.Email;

            createPersonalUser.Text = viewModel.TitleForCreate;

            // GoneRightMargin applies only when the view that the title and description are
            // constrained to on their right is Gone. It sets 36 dp of right margin for that case.
            if (viewModel.ForceShowChevronForNonCreate)
            {
                if (title.LayoutParameters is ConstraintLayout.LayoutParams paramsTitle)
                {
                    paramsTitle.GoneRightMargin = DensityHelper.DpToPx(36, context);
                    // Assigning LayoutParameters back makes the changed margin take effect.
                    title.LayoutParameters = paramsTitle;
                }
                if (description.LayoutParameters is ConstraintLayout.LayoutParams paramsDesc)
                {
                    paramsDesc.GoneRightMargin = DensityHelper.DpToPx(36, context);
                    description.LayoutParameters = paramsDesc;
                }
            }

            var container = view.FindViewById<CardView>(Resource.Id.switch_user_popup_item_content);
            container.Background = context.GetDrawable(GetDrawableResource(viewModel.ItemType, viewModel.IsSelected));

            var userIcon = view.FindViewById<CachedImage>(Resource.Id.switch_user_popup_item_icon);
            userIcon.SetImagePath(viewModel.AccountIcon);

            var userDetails = view.FindViewById<AndroidX.ConstraintLayout.Widget.Group>(Resource.Id.switch_user_popup_item_group);
            // Create rows hide the account details group and show the create text instead.
            userDetails.Visibility = viewModel.ItemType == SwitchUserItemType.Create ? ViewStates.Gone : ViewStates.Visible;

            createPersonalUser.Visibility = viewModel.ItemType == SwitchUserItemType.Create ? ViewStates.Visible : ViewStates.Gone;
            // The chevron shows for Create rows or when forced. A plain Personal row without
            // forcing hides it.
            chevron.Visibility = (viewModel.ItemType != SwitchUserItemType.Create && !viewModel.ForceShowChevronForNonCreate) ? ViewStates.Gone : ViewStates.Visible;

            var current = view.FindViewById<MainButton>(Resource.Id.switch_user_popup_item_current);
            current.Text = "SwitchUserPopoverItemViewModel.Switch".GetTranslated();
            // Runs the item command first and then closes the popover with the item's type; either
            // command may be null.
            current.Click += (_, _) =>
            {
                viewModel.ItemCommand?.Execute();
                closeCommand?.Execute(viewModel.ItemType);
            };
            // The Switch button shows only for a non-Create row that is neither selected nor
            // forced. An unselected Company row shows it; a selected Personal row or a Create row
            // hides it.
            current.Visibility = (viewModel.IsSelected && viewModel.ItemType != SwitchUserItemType.Create) || viewModel.ItemType == SwitchUserItemType.Create ||
                                    viewModel.ForceShowChevronForNonCreate ? ViewStates.Gone : ViewStates.Visible;

            // Tapping anywhere on the row does the same as the Switch button.
            view.Click += (_, _) =>
            {
                viewModel.ItemCommand?.Execute();
                closeCommand?.Execute(viewModel.ItemType);
            };
        }

        /// <summary>
        /// Personal and Company rows use the bordered drawable when selected and the plain one
        /// otherwise. Create rows always use their own bordered drawable, and any other type falls
        /// back to the bordered one.
        /// </summary>
        private static int GetDrawableResource(SwitchUserItemType switchUserItemType, bool isSelected)
        {
            switch (switchUserItemType)
            {
                case SwitchUserItemType.Personal:
                case SwitchUserItemType.Company:
                    return isSelected ? Resource.Drawable.block_white_02_12_border_ds : Resource.Drawable.block_white_02_12_16_ds;
                case SwitchUserItemType.Create:
                    return Resource.Drawable.block_white_02_12_border_ds_03;
                default:
                    return Resource.Drawable.block_white_02_12_border_ds;
            }
        }
    }
}
