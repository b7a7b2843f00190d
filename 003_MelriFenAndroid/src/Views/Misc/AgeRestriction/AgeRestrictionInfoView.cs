/*
 * Shows an age restriction notice as a full-screen fragment with a title, a message and a footer
 * of buttons. Its texts are read once from AgeRestrictionInfoViewModel rather than bound. In
 * onboarding mode the user can continue, which closes with true, or cancel; otherwise the popup
 * offers an acknowledgement and a help action. A separator above the footer shows only while the
 * scrollable content still has unseen text below.
 */
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using MelriFen.Android.Utils;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.AgeRestriction;
using Google.Android.Material.BottomSheet;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using static Android.Views.View;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;


namespace MelriFen.Android.Views.Misc.AgeRestriction
{
    [MvxFragmentPresentation(
        AddToBackStack = true,
        FragmentContentId = global::Android.Resource.Id.Content,
        EnterAnimation = 2130772039,
        PopEnterAnimation = 2130772040,
        PopExitAnimation = 2130772041,
        ExitAnimation = 2130772042)]
    public class AgeRestrictionInfoView : BaseFragment<AgeRestrictionInfoViewModel>
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The layout is inflated with no parent, so its root's own layout attributes are not
            // resolved against the container.
            return inflater.Inflate(Resource.Layout.activity_informative_popup_with_footer, null);
        }

        protected override void SetBindings()
        {
            // Nothing is wired until both the view and its view model exist; if either is missing,
            // no button gets a handler and no text is set.
            if (View == null || ViewModel == null)
            {
                return;
            }

            // The close button and the neutral button both close with false, so only the
            // onboarding left button reports true.
            View.FindViewById<ImageButton>(Resource.Id.closebutton).Click += async (_, _) =>
            {
                await ViewModel.CloseWithResultCommand.ExecuteAsync(false);
            };

            var title = View.FindViewById<TextView>(Resource.Id.title);
            title.Text = ViewModel.TitleLabel;

            var message = View.FindViewById<TextView>(Resource.Id.message);
            message.Text = ViewModel.MessageLabel;

            TextView neutralButton = View.FindViewById<TextView>(Resource.Id.neutralButton);

            neutralButton.Click += async (_, _) =>
            {
                await ViewModel.CloseWithResultCommand.ExecuteAsync(false);
            };

            // In onboarding mode the neutral button reads Cancel and a left button is made visible
            // that closes with true. Otherwise the neutral button reads as an acknowledgement and
            // a right button runs GetHelpCommand. The button left unused in each branch keeps
            // whatever visibility the layout gives it.
            if (ViewModel.IsOnboarding)
            {
                Button leftButton = View.FindViewById<Button>(Resource.Id.leftButton);
                leftButton.Text = "AgeRestrictionInfoViewModel.Continue".GetTranslated();
                leftButton.Click += async (_, _) =>
                {
                    await ViewModel.CloseWithResultCommand.ExecuteAsync(true);
                };
                leftButton.Visibility = ViewStates.Visible;

                neutralButton.Text = "AgeRestrictionInfoViewModel.Cancel".GetTranslated();
            }
            else
            {
                neutralButton.Text = "AgeRestrictionInfoViewModel.GotIt".GetTranslated();

                TextView rightButton = View.FindViewById<TextView>(Resource.Id.rightButton);
                rightButton.Text = "AgeRestrictionInfoViewModel.GetHelp".GetTranslated();
                rightButton.Click += async (_, _) =>
                {
                    await ViewModel.GetHelpCommand.ExecuteAsync();
                };

                rightButton.Visibility = ViewStates.Visible;
            }

            FrameLayout footerSeparator = View.FindViewById<FrameLayout>(Resource.Id.footerSeparator);

            ScrollView scrollView = View.FindViewById<ScrollView>(Resource.Id.scrollView);

            scrollView.ScrollChange += (_, _) =>
            {
                footerSeparator.Visibility = scrollView.IsContentBottomFullyVisible() ? ViewStates.Invisible : ViewStates.Visible;
            };

            // The scroll handler fires only when the content scrolls. The first separator state is
            // therefore computed in a posted action, which runs after the ScrollView has measured
            // its content.
            View.Post(() =>
            {
                footerSeparator.Visibility = scrollView.IsContentBottomFullyVisible() ? ViewStates.Invisible : ViewStates.Visible;
            });
        }
    }
}
