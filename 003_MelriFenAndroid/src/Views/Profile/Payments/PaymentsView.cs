/*
 * Builds the payments screen's rows as plain views added in code, not through list bindings. The
 * binding set only wires the wallet help icon and the edit toggle, while a PropertyChanged handler
 * on the view model decides which section to rebuild. When loading ends, the wallet values are set
 * and both lists are rebuilt; a raised PersonalCards or CompanyAccounts rebuilds only that list.
 * Each rebuild clears its container first, so a repeated call replaces rows rather than stacking
 * them.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Utils;
using MelriFen.Android.Views.Profile.SwitchUser;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.Payments;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.Payments
{
    /// <summary>
    /// The wallet, the personal cards with the add-card row after them, and the company accounts.
    /// The view model fills its lists while loading without telling each change, so the rows are
    /// built when loading ends and again whenever a list is raised afterwards.
    /// </summary>
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left, PopEnterAnimation = Resource.Animation.slide_in_left, PopExitAnimation = Resource.Animation.slide_out_right)]
    public class PaymentsView : BaseFragment<PaymentsViewModel>
    {
        /// <summary>
        /// Gap in dp below each row, turned into pixels in AddItem for the current screen density.
        /// </summary>
        private const int SpaceBetweenItemsDp = 8;

        public override bool UseXForClose => true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.PaymentsView, null);
            // The toolbar title is translated once here, so it keeps this language until the view
            // is created again.
            SetupNavigationBar(view, Resource.Id.PaymentsCustomToolbar, "PaymentsViewModel.Title".GetTranslated());

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<PaymentsView, PaymentsViewModel>();

            set.Bind(View.FindViewById<ImageView>(Resource.Id.WalletInfoIconImageView))
               .For(t => t.BindClick())
               .To(vm => vm.OpenWalletHelpArticleCommand);

            var editButton = View.FindViewById<TextView>(Resource.Id.EditClickableTextView);
            set.Bind(editButton).For(t => t.Text).ToFlyLocalizationId("Edit");
            set.Bind(editButton).For(t => t.BindClick()).To(vm => vm.ToggleEditModeCommand);

            set.Apply();

            // Only these three property names cause work; IsLoading turning true leaves the old
            // rows shown until loading ends again.
            ViewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(PaymentsViewModel.IsLoading) && !ViewModel.IsLoading)
                {
                    PopulateAll();
                }
                else if (e.PropertyName == nameof(PaymentsViewModel.PersonalCards))
                {
                    PopulateCards();
                }
                else if (e.PropertyName == nameof(PaymentsViewModel.CompanyAccounts))
                {
                    PopulateCompanyAccounts();
                }
            };

            // The view may come back after loading has already ended (e.g. from the back stack).
            if (!ViewModel.IsLoading)
            {
                PopulateAll();
            }
        }

        private void PopulateAll()
        {
            // The handler can fire while the fragment has no view, and then there is nothing to
            // fill.
            if (View == null)
                return;

            // Wallet values have no change notice of their own; they are final once loading ends.
            View.FindViewById<TextView>(Resource.Id.WalletBalanceTextView).Text = ViewModel.WalletBalanceFormatted;
            View.FindViewById(Resource.Id.WalletGroup).Visibility = ViewModel.IsWalletVisible ? ViewStates.Visible : ViewStates.Gone;
            // The flags are read the opposite way: IsWalletVisible true shows the wallet, but
            // IsHiddenCompanyAccountsMode true hides the company section.
            View.FindViewById(Resource.Id.CompanyAccountsSectionGroup).Visibility = ViewModel.IsHiddenCompanyAccountsMode ? ViewStates.Gone : ViewStates.Visible;

            PopulateCards();
            PopulateCompanyAccounts();
        }

        /// <summary>
        /// One row per card; a tap makes the card the default, or in edit mode asks to delete it.
        /// </summary>
        private void PopulateCards()
        {
            var container = View?.FindViewById<LinearLayout>(Resource.Id.PaymentCardsLinearLayout);
            if (container == null)
                return;

            // Clearing first means raising PersonalCards twice in a row still leaves one row per
            // card.
            container.RemoveAllViews();
            // The loop runs over a copy, so it does not enumerate the view model's live
            // collection.
            foreach (var card in ViewModel.PersonalCards.ToList())
            {
                var itemView = new PaymentCardItemView(Context, card);
                // Each lambda captures its own card, so a tap runs that row's command and not the
                // last card's.
                itemView.Click += (_, __) => card.ItemClickCommand.Execute(null);
                AddItem(container, itemView);
            }

            // The add-card row goes in after the loop, so it is always last, and with no cards it
            // is the only row.
            AddItem(container, new SwitchUserPopoverItemView(Context, ViewModel.AddPaymentCardItem, null));
        }

        private void PopulateCompanyAccounts()
        {
            var container = View?.FindViewById<LinearLayout>(Resource.Id.CompanyAccountsLinearLayout);
            if (container == null)
                return;

            container.RemoveAllViews();
            // An empty list leaves the container empty, because this section has no trailing add
            // row.
            foreach (var account in ViewModel.CompanyAccounts.ToList())
            {
                AddItem(container, new SwitchUserPopoverItemView(Context, account, null));
            }
        }

        private void AddItem(LinearLayout container, View itemView)
        {
            var layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // Only the bottom margin is set, so the last row also gets the gap below it.
            layoutParams.SetMargins(0, 0, 0, DensityHelper.DpToPx(SpaceBetweenItemsDp, Context));
            container.AddView(itemView, layoutParams);
        }
    }
}
