/*
 * Runs the Android feedback screen for FeedbackViewModel. It binds the comment box, the send, skip
 * and keep-reservation buttons, and the loading indicators through an MvvmCross binding set.
 * Reason chips and photo cards are built in code from view-model data and rebuilt when the view
 * model reports IsLoading or Photos changes. A photo-action panel slides up over a tint view and
 * back down again, on request from the view model or from local taps, and the view model's
 * IsPhotoActionsOverlayVisible flag is set to match. _photoSize is computed in OnViewCreated
 * before the base call, and every photo card uses it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.Transitions;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Android.Utils;
using MelriFen.Api.Api;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Misc.Feedback;
using Microsoft.Maui.Devices;
using MvvmCross.Base;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Plugin.Visibility;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace MelriFen.Android.Views.Misc.Feedback
{
    /// <summary>
    /// Shows the fragment in the activity's root content frame, adds it to the back stack, and uses
    /// its own animations for entering and leaving and for popping back.
    /// </summary>
    [MvxFragmentPresentation(
                FragmentContentId = global::Android.Resource.Id.Content,
                AddToBackStack = true,
                EnterAnimation = Resource.Animation.right_to_center_enter_animation,
                ExitAnimation = Resource.Animation.center_to_right_exit_animation,
                PopEnterAnimation = Resource.Animation.left_to_center_enter_animation,
                PopExitAnimation = Resource.Animation.center_to_left_exit_animation)]
    public class FeedbackView : BaseFragment<FeedbackViewModel>
    {
        /// <summary>
        /// Width and height in pixels of each square photo card, set once per OnViewCreated.
        /// </summary>
        private int _photoSize;
        /// <summary>
        /// Dimmed backdrop behind the photo-action panel; it is visible only while the panel is up,
        /// and tapping it closes the panel.
        /// </summary>
        private global::Android.Views.View _backgroundTint;
        /// <summary>
        /// Looked up on first animation and cached; it stays null until AnimatePhotoActionsWrapper
        /// runs.
        /// </summary>
        private LinearLayout _photoActionsWrapper;

        /// <summary>
        /// Cached lookup for the photo grid; SetBindings resets it to null so that it is looked up
        /// again in the current View.
        /// </summary>
        private global::Android.Flexbox.FlexboxLayout _photosFlexboxLayout;
        /// <summary>
        /// Points at the required-label wrapper of the most recently created photo card, because
        /// each CreatePhotoView call overwrites it.
        /// </summary>
        private LinearLayout _requiredLabelWrapper;
        /// <summary>
        /// Kept so that the next SetBindings call can unsubscribe this handler before subscribing a
        /// new one.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _viewModelPropertyChanged;

        public override bool UseXForClose => true;

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflates through the MvvmCross binding inflater, so any bindings declared in the
            // layout attach to this fragment's binding context.
            return this.BindingInflate(Resource.Layout.fragment_feedback, null);
        }
        public override void OnViewCreated(global::Android.Views.View view, Bundle savedInstanceState)
        {
            // The cast applies to the difference and the halving is integer division; for a width
            // of 1081 with DpToPx(56) returning 168, (1081 - 168) = 913 and 913 / 2 = 456 px,
            // giving two cards per row.
            _photoSize = (int)(DeviceDisplay.MainDisplayInfo.Width - DensityHelper.DpToPx(56, Context)) / 2;

            base.OnViewCreated(view, savedInstanceState);
        }

        protected override void SetBindings()
        {
            if (View == null)
                return;

            // Clears the cached grid so PopulatePhotos does not add cards to a layout from a
            // previous view.
            _photosFlexboxLayout = null;

            View.FindViewById<TextView>(Resource.Id.carDamageInfoMessageTitle).Text = "FeedbackViewModel.CarDamageInfoMessage".GetTranslated();

            TextView damageHelpButton = View.FindViewById<TextView>(Resource.Id.carDamageHelpButton);
            damageHelpButton.Text = "FeedbackViewModel.CarDamageHelpTitle".GetTranslated();
            damageHelpButton.Click += async (_, __) =>
            {
                // If ViewModel is null, this awaits an already-completed task, so the click does
                // nothing.
                await (ViewModel?.OpenDamageReportHelpCommand.ExecuteAsync(null) ?? Task.CompletedTask);

            };

            var carDamageInfoGroup = View.FindViewById<Group>(Resource.Id.carDamageInfoGroup);
            var mainScrollViewContentLayout = View.FindViewById<ConstraintLayout>(Resource.Id.mainScrollViewContentLayout);
            // Sets only the starting state; later changes arrive through the ShowDamageReportInfo
            // branch of the property handler, where they are animated.
            carDamageInfoGroup.Visibility = (ViewModel?.ShowDamageReportInfo ?? false) 
                ? ViewStates.Visible 
                : ViewStates.Gone;

            MvxFluentBindingDescriptionSet<FeedbackView, FeedbackViewModel> set = this.CreateBindingSet<FeedbackView, FeedbackViewModel>();

            _backgroundTint = View.FindViewById<View>(Resource.Id.backgroundTint);
            _backgroundTint.Click += (_, __) =>
            {
                HidePhotoActionsOverlay();
            };

            FrameLayout backIcon = View.FindViewById<FrameLayout>(Resource.Id.backButton);
            set.Bind(backIcon).For(t => t.BindClick()).To(vm => vm.BackCommand);

            TextView titleTextView = View.FindViewById<TextView>(Resource.Id.TitleTextView);
            set.Bind(titleTextView).For(t => t.Text).To(vm => vm.TitleLabel);

            EditText commentEditText = View.FindViewById<EditText>(Resource.Id.editTextComment);
            set.Bind(commentEditText).For(t => t.Hint).ToFlyLocalizationId("CommentPlaceholder");
            set.Bind(commentEditText).For(t => t.Text).To(vm => vm.Comment);

            LinearLayout takePhotoButton = View.FindViewById<LinearLayout>(Resource.Id.takePhotoButton);
            takePhotoButton.Click += (_, __) =>
            {
                ExecuteUploadPhotoAction(true);
            };

            LinearLayout choosePhotoButton = View.FindViewById<LinearLayout>(Resource.Id.choosePhotoButton);
            choosePhotoButton.Click += (_, __) =>
            {
                ExecuteUploadPhotoAction(false);
            };

            MainButton sendButton = View.FindViewById<MainButton>(Resource.Id.sendButton);
            set.Bind(sendButton).For(t => t.Text).To(vm => vm.ButtonLabel);
            // Shows the running state of the send command on the button while SendFeedbackCommand
            // executes.
            set.Bind(sendButton).For(t => t.IsRunning).To(vm => vm.SendFeedbackCommand.IsCommandRunning);
            set.Bind(sendButton).For(t => t.Enabled).To(vm => vm.CanContinue);
            // One-way only, because the alpha is purely visual and never needs to be written back;
            // the converter turns CanContinue into an opacity.
            set.Bind(sendButton).For(t => t.Alpha).To(vm => vm.CanContinue).WithConversion<BooleanToFloatValueConverter>().OneWay();

            // Goes through SendFeedback rather than a command binding, so the keyboard is hidden
            // before sending.
            sendButton.Click += (_, __) => { SendFeedback(); };

            TextView skipTextView = View.FindViewById<TextView>(Resource.Id.skipTextView);
            set.Bind(skipTextView).For(t => t.Text).ToFlyLocalizationId("SkipFeedback");
            set.Bind(skipTextView).For(t => t.Visibility).To(vm => vm.CanSkip).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(skipTextView).For(t => t.BindClick()).To(vm => vm.SkipCommand);

            var buttonTitleTextView = View.FindViewById<TextView>(Resource.Id.ButtonTitleTextView);
            set.Bind(buttonTitleTextView).For(t => t.Text).ToFlyLocalizationId("KeepReservation");

            var cancelButton = View.FindViewById<LinearLayout>(Resource.Id.buttonReservationWrapper);
            set.Bind(cancelButton).For(t => t.BindClick()).To(vm => vm.BackCommand);

            ProgressBar loadingIndcator = View.FindViewById<ProgressBar>(Resource.Id.loadingBar);
            set.Bind(loadingIndcator).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            var loadingGroup = View.FindViewById<Group>(Resource.Id.loadingBarGroup);
            // Passes true as the converter parameter, unlike the loading bar binding just above.
            set.Bind(loadingGroup).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);

            // None of the bindings above take effect until Apply is called.
            set.Apply();

            // While loading, the chips and photos are not built here; the IsLoading branch of the
            // handler below builds them once the flag changes.
            if (!ViewModel.IsLoading)
            {
                cancelButton.Visibility = ViewModel.IsCancelReservation ? ViewStates.Visible : ViewStates.Gone;

                PopulateChips();
                PopulatePhotos();
            }

            // Subscribed on every SetBindings call; the handler from an earlier call is removed
            // first, so the view model holds only one.
            if (_viewModelPropertyChanged != null)
                ViewModel.PropertyChanged -= _viewModelPropertyChanged;
            _viewModelPropertyChanged = (s, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.IsLoading))
                {
                    // Runs on any IsLoading change in either direction, so the cancel button and
                    // both lists are recomputed even when loading starts again.
                    cancelButton.Visibility = ViewModel.IsCancelReservation ? ViewStates.Visible : ViewStates.Gone;

                    // PopulateChips clears chipsLayout before adding rows, so each IsLoading
                    // change rebuilds the chip rows.
                    PopulateChips();
                    PopulatePhotos();
                }
                else if (e.PropertyName == nameof(ViewModel.Photos))
                {
                    PopulatePhotos();
                }
                else if (e.PropertyName == nameof(ViewModel.PhotoRequired))
                {
                    // The wrapper exists only after at least one photo card has been created, so
                    // the update is skipped before that.
                    if (_requiredLabelWrapper != null)
                        _requiredLabelWrapper.Visibility = ViewModel.PhotoRequired ? ViewStates.Visible : ViewStates.Gone;
                }
                else if(e.PropertyName == nameof(ViewModel.ShowDamageReportInfo))
                {
                    // Must be called before the visibility change, so that the layout change
                    // inside mainScrollViewContentLayout is animated over 250 ms instead of
                    // jumping.
                    TransitionManager.BeginDelayedTransition(mainScrollViewContentLayout, 
                        new AutoTransition()
                            .SetDuration(250));

                    carDamageInfoGroup.Visibility = ViewModel.ShowDamageReportInfo 
                        ? ViewStates.Visible
                        : ViewStates.Gone;
                }
            };
            ViewModel.PropertyChanged += _viewModelPropertyChanged;

            ViewModel.HidePhotoActionsOverlayRequested += (_, __) => 
            {
                HidePhotoActionsOverlay();
            };

            ViewModel.ShowPhotoActionsOverlayRequested += (_, __) => 
            {
                ShowPhotoActionsOverlay();
            };
        }

        /// <summary>
        /// Rebuilds the whole grid each time: it removes every card and creates one per entry in
        /// ViewModel.Photos, in order.
        /// </summary>
        private void PopulatePhotos()
        {
            if(_photosFlexboxLayout == null)
            {
                _photosFlexboxLayout = View.FindViewById<global::Android.Flexbox.FlexboxLayout>(Resource.Id.photosFlexboxLayout);
            }
            
            _photosFlexboxLayout.RemoveAllViews();

            for (int i = 0; i < ViewModel.Photos.Count; i++)
            {
                var photoView = CreatePhotoView(ViewModel.Photos[i]);
                _photosFlexboxLayout.AddView(photoView);
            }
        }

        /// <summary>
        /// Builds one horizontal row for each inner collection of ReasonChipsAsGrid, each row with
        /// an 8 dp bottom margin and 12 dp end padding, and fills it with chip views; the old rows
        /// are removed first.
        /// </summary>
        private void PopulateChips()
        {
            var chipsLay = View.FindViewById<LinearLayout>(Resource.Id.chipsLayout);
            chipsLay.RemoveAllViews();

            foreach (var chips in ViewModel.ReasonChipsAsGrid)
            {
                var chipRow = new LinearLayout(Context);

                var chipRowLp = new LinearLayout.LayoutParams(
                    LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                chipRowLp.BottomMargin = DensityHelper.DpToPx(8, Context);
                chipRow.LayoutParameters = chipRowLp;
                chipRow.SetPadding(0, 0, DensityHelper.DpToPx(12, chipsLay.Context), 0);

                foreach (var chip in chips)
                {
                    var chipView = CreateChipView(chip);

                    // Selection is driven by the chip view model: a click runs
                    // ReasonSelectedCommand, and the resulting IsSelected change restyles this
                    // chip view.
                    chip.PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == nameof(chip.IsSelected))
                        {
                            ChangeChipColor(chipView, chip.IsSelected);
                        }
                    };

                    chipRow.AddView(chipView);
                }

                chipsLay.AddView(chipRow);
            }
        }

        /// <summary>
        /// Swaps the background drawable and the text colour together; the colour resource is read
        /// as a string and parsed into a Color.
        /// </summary>
        private void ChangeChipColor(View chipView, bool isChecked)
        {
            chipView.Background = Context.GetDrawable(isChecked
                ? Resource.Drawable.selectable_chipview_background
                : Resource.Drawable.selectable_chipview_background_normal);

            ((TextView)chipView).SetTextColor(Color.ParseColor(
                Resources.GetString(isChecked
                    ? Resource.Color.main_alert_red_color
                    : Resource.Color.charcoal_white_color)));
        }

        /// <summary>
        /// Creates a one-line, 32 dp high text chip with 12 dp side padding and an 8 dp end margin,
        /// styled as unselected until its view model reports IsSelected.
        /// </summary>
        private View CreateChipView(FeedbackReasonChipViewModel viewModel)
        {
            var chipView = new TextView(Context);
            chipView.Text = viewModel.Name;
            chipView.TextSize = 14;
            chipView.Gravity = GravityFlags.CenterVertical;
            chipView.SetMaxLines(1);

            chipView.SetPadding(
                DensityHelper.DpToPx(12, Context), 0,
                DensityHelper.DpToPx(12, Context), 0);

            chipView.Clickable = true;
            chipView.Click += (_, __) => 
            {
                // Passes this chip's own view model, captured in the closure, so the command knows
                // which reason was tapped.
                ViewModel.ReasonSelectedCommand.Execute(viewModel);
            };

            var chipLp = new LinearLayout.LayoutParams(
                LinearLayout.LayoutParams.WrapContent, DensityHelper.DpToPx(32, Context));
            chipLp.SetMargins(0, 0, DensityHelper.DpToPx(8, Context), 0);
            chipView.LayoutParameters = chipLp;

            ChangeChipColor(chipView, false);
            return chipView;
        }

        /// <summary>
        /// Inflates a card for one photo and returns its CardView photoContainer. When IsLast is
        /// set, the card becomes the empty add-photo slot, with the image and delete button hidden
        /// and the placeholder shown.
        /// </summary>
        private CardView CreatePhotoView(FeedbackPhotoItemViewModel photo)
        {
            var photoView = LayoutInflater.From(Context).Inflate(Resource.Layout.photo_item_layout, null);

            var photoImageView = photoView.FindViewById<CachedImage>(Resource.Id.photoImageView);
            photoImageView.Visibility = photo.IsLast ? ViewStates.Gone : ViewStates.Visible;
            // Called for every card, including the add-photo slot, although the image is hidden in
            // that case.
            photoImageView.SetImagePath(photo.ImageLocation);

            var emptyPhotoView = photoView.FindViewById<LinearLayout>(Resource.Id.emptyPhotoView);
            emptyPhotoView.Visibility = photo.IsLast ? ViewStates.Visible : ViewStates.Gone;

            photoView.FindViewById<TextView>(Resource.Id.addPhotoLabel).Text = "FeedbackViewModel.AddPhoto".GetTranslated();
            photoView.FindViewById<TextView>(Resource.Id.photoRequiredLabel).Text = "FeedbackViewModel.PhotoRequired".GetTranslated();

            _requiredLabelWrapper = photoView.FindViewById<LinearLayout>(Resource.Id.requiredLabelWrapper);
            // Reads PhotoRequired at creation time; later changes reach only the card whose
            // wrapper is stored in _requiredLabelWrapper.
            _requiredLabelWrapper.Visibility = ViewModel.PhotoRequired ? ViewStates.Visible : ViewStates.Gone;

            var deleteButton = (View)photoView.FindViewById<CachedImage>(Resource.Id.closeImageView);
            deleteButton.Visibility = photo.IsLast ? ViewStates.Gone : ViewStates.Visible;
            deleteButton.Click += (s, e) =>
            {
                photo.BindableDeleteCommand.Execute();
            };

            var photoUploadProgress = photoView.FindViewById<Group>(Resource.Id.photoUploadProgress);
            // Upload progress and failure groups reflect the photo state at build time; they
            // change on screen only when the grid is rebuilt.
            photoUploadProgress.Visibility = photo.IsUploading ? ViewStates.Visible : ViewStates.Gone;

            var photoUploadFailedWrapper = photoView.FindViewById<Group>(Resource.Id.photoUploadFailedWrapper);
            photoUploadFailedWrapper.Visibility = photo.HasFailedUpload ? ViewStates.Visible : ViewStates.Gone;

            photoView.FindViewById<TextView>(Resource.Id.failedToUploadTextView).Text = "FeedbackPhotoItemViewModel.UploadFailed".GetTranslated();
            photoView.FindViewById<TextView>(Resource.Id.retryTextView).Text = "FeedbackPhotoItemViewModel.Retry".GetTranslated();

            var photoContainer = photoView.FindViewById<CardView>(Resource.Id.photoContainer);
            var lp = new global::Android.Flexbox.FlexboxLayout.LayoutParams(
                _photoSize, _photoSize);
            // Margins of 8 dp at the top and end separate cards in the flex grid; the size is the
            // square _photoSize computed in OnViewCreated.
            lp.SetMargins(0, DensityHelper.DpToPx(8, Context), DensityHelper.DpToPx(8, Context), 0);
            photoContainer.LayoutParameters = lp;

            photoContainer.Click += (s, e) =>
            {
                ViewModel.ItemSelectedCommand.Execute(photo);
            };

            return photoContainer;
        }

        /// <summary>
        /// Hides the keyboard before the command runs, so the soft keyboard does not stay over the
        /// screen during sending.
        /// </summary>
        private void SendFeedback()
        {
            HideKeyboard();
            ViewModel.SendFeedbackCommand.Execute();
        }

        /// <summary>
        /// Closes the panel first, then starts the upload; useCamera is true from the take-photo
        /// button and false from the choose-photo button.
        /// </summary>
        private void ExecuteUploadPhotoAction(bool useCamera)
        {
            HidePhotoActionsOverlay();
            ViewModel.UploadPhotoCommand.Execute(useCamera);
        }

        /// <summary>
        /// Hides the keyboard, shows the tint, slides the panel up and sets the view-model flag, so
        /// the view model knows the panel is open.
        /// </summary>
        private void ShowPhotoActionsOverlay()
        {
            HideKeyboard();

            _backgroundTint.Visibility = ViewStates.Visible;
            AnimatePhotoActionsWrapper(true);
            ViewModel.IsPhotoActionsOverlayVisible = true;
        }

        /// <summary>
        /// Hides the tint, slides the panel down and clears the view-model flag; it is public and
        /// is also triggered by the tint tap and by the view-model event.
        /// </summary>
        public void HidePhotoActionsOverlay()
        {
            _backgroundTint.Visibility = ViewStates.Gone;
            AnimatePhotoActionsWrapper(false);
            ViewModel.IsPhotoActionsOverlayVisible = false;
        }

        /// <summary>
        /// Up moves the panel to translation 0, its laid-out position, and down moves it 112 dp
        /// lower, over 200 ms; the animator starts without an explicit Start call.
        /// </summary>
        private void AnimatePhotoActionsWrapper(bool isUpAnimation)
        {
            if(_photoActionsWrapper == null)
            {
                _photoActionsWrapper = View.FindViewById<LinearLayout>(Resource.Id.photoActionsWrapper);
            }

            _photoActionsWrapper.Animate()
                .TranslationY(isUpAnimation 
                    ? 0 
                    : DensityHelper.DpToPx(112, Context))
                .SetDuration(200);
        }

        public override void OnDestroy()
        {
            // Hides the keyboard before the base teardown, so it does not stay open after the
            // fragment is gone.
            HideKeyboard();
            base.OnDestroy();
        }
    }
}
