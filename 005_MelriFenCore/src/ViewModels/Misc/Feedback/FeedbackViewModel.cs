/*
 * Drives the form shown when a reservation is finished or cancelled: the user picks a reason, can
 * write a comment and can attach photos. Prepare must run first, because it stores the navigation
 * parameter and adds a trailing placeholder photo item. Initialize reads that parameter to load
 * either the cancel reasons or the finish reasons. Picked photos are inserted before the
 * placeholder and uploaded one at a time. CanContinue and PhotoRequired are computed from the
 * chips and the photo list, so each change to them is announced by hand. Sending either submits
 * feedback and closes with true, or hands a cancel request to a popover and goes back only if that
 * popover reports success.
 */
using MelriFen.Core.Enum;
using MelriFen.Api.Dto;
using MelriFen.Api.Dto.Enum;
using MelriFen.Api.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using MelriFen.Core.Messages;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Threading.Tasks;
using MelriFen.Core.Services.Internal.Snackbar;
using MelriFen.Core.Services.Business.Feedback;
using MelriFen.Core.ViewModels.Misc.Snackbar;
using MelriFen.Core.Services.Internal.Platform;
using MelriFen.Core.Extensions;
using MelriFen.Core.Utils;
using MelriFen.Core.Mvvm;
using MelriFen.Core.ViewModels.Popover;
using Microsoft.Maui.ApplicationModel;

namespace MelriFen.Core.ViewModels.Misc.Feedback
{
    public class FeedbackViewModel : BaseViewModel<FeedbackViewModel.NavParameter, bool>
    {
        /// <summary>
        /// Photos exposes at most this many entries, and the insert check in
        /// UploadPhotoCommandBehavior compares against the full list count, placeholder included.
        /// </summary>
        public const int MaxPhotoUpload = 6;

        /// <summary>
        /// Carries the reservation, the cancel-or-finish flag, the iOS presenter type, an optional
        /// star rating and a skip flag; all are set only by the constructor.
        /// </summary>
        public class NavParameter : BaseNavParameter
        {
            /// <summary>
            /// Uses an empty result name and the popover presenter type.
            /// </summary>
            public NavParameter(ReservationHistoryDto reservation, bool isCancel) : this(reservation, isCancel, string.Empty, IOSPresenterType.PopOverModalWrappedInNavController) { }

            public NavParameter(ReservationHistoryDto reservation, bool isCancel, string nameForNavResult, IOSPresenterType iOSPresenterType = IOSPresenterType.PopOverModalWrappedInNavController, int? rating = null, bool canBeSkipped = false)
                : base(nameForNavResult)
            {
                Reservation = reservation;
                IsCancelReservation = isCancel;
                IOSPresenterType = iOSPresenterType;
                StarRating = rating;
                CanBeSkipped = canBeSkipped;
            }

            public ReservationHistoryDto Reservation { get; private set; }
            public bool IsCancelReservation { get; private set; }
            public IOSPresenterType IOSPresenterType { get; private set; }
            /// <summary>
            /// Forwarded unchanged into SubmitFeedbackDto.Rating and the star-rating tracking
            /// event; null unless the caller supplied a rating.
            /// </summary>
            public int? StarRating { get; private set; }
            public bool CanBeSkipped { get; private set; }
        }

        private readonly IFeedbackService _feedbackService;
        private readonly IPopoverService _popoverService;
        private readonly IPasscodeOverlayService _passcodeOverlayService;
        private readonly ISnackbarService _snackbarService;
        private bool _isLoading;
        private bool _isLoadingPhotos;
        private bool _showDamageReportInfo;
        private string _comment;
        /// <summary>
        /// Assigned in Prepare; IOSPresenterType, CanSkip, TitleLabel, ButtonLabel and
        /// IsCancelReservation all dereference it, so they cannot be read before Prepare.
        /// </summary>
        private NavParameter _navigationParameter;
        private List<FeedbackReasonChipViewModel> _reasonChips;
        /// <summary>
        /// Held only so OnPasscodeFlowCompleted can drop the subscription made in
        /// UploadPhotoCommandBehavior.
        /// </summary>
        private MvxSubscriptionToken _passcodeFlowCompletedToken;
        /// <summary>
        /// Photo items in display order, ending with a placeholder whose IsLast is set; it acts as
        /// the "add photo" tile and is never uploaded or sent.
        /// </summary>
        private List<FeedbackPhotoItemViewModel> _photos;

        public FeedbackViewModel(IFeedbackService feedbackService, IPopoverService popoverService, IPasscodeOverlayService passcodeOverlayService, ISnackbarService snackbarService)
        {
            // Stays true until Initialize has finished loading the reasons.
            IsLoading = true;
            _feedbackService = feedbackService;
            _popoverService = popoverService;
            _passcodeOverlayService = passcodeOverlayService;
            _snackbarService = snackbarService;
            _photos = new List<FeedbackPhotoItemViewModel>();

            DeleteItemCommand = new MvxCommand<string>(new Action<string>(DeleteItemCommandBehavior), null);
            ReasonSelectedCommand = new MvxCommand<FeedbackReasonChipViewModel>(ReasonSelectedCommandBehaviour);
            SendFeedbackCommand = new AsyncCommand(SendFeedbackCommandBehaviour);
            SkipCommand = new AsyncCommand(SkipCommandBehaviour);
            UploadPhotoCommand = new MvxAsyncCommand<bool>(new Func<bool, System.Threading.Tasks.Task>(UploadPhotoCommandBehavior), null);
            ItemSelectedCommand = new MvxAsyncCommand<FeedbackPhotoItemViewModel>(new Func<FeedbackPhotoItemViewModel, System.Threading.Tasks.Task>(ItemSelectedCommandBehavior), null);
            OpenDamageReportHelpCommand = new AsyncCommand(OpenDamageReportHelpCommandBehavior);
        }

        public override IOSPresenterType IOSPresenterType => _navigationParameter.IOSPresenterType;

        public IMvxCommand<string> DeleteItemCommand { get; set; }
        public IMvxCommand<FeedbackReasonChipViewModel> ReasonSelectedCommand { get; }
        public IMvxCommand<FeedbackPhotoItemViewModel> ItemSelectedCommand { get; set; }
        public AsyncCommand SendFeedbackCommand { get; }
        public AsyncCommand SkipCommand { get; }
        public AsyncCommand OpenDamageReportHelpCommand { get; }
        public IMvxAsyncCommand<bool> UploadPhotoCommand { get; set; }

        public List<FeedbackReasonChipViewModel> ReasonChips
        {
            get => _reasonChips;
            set => SetProperty(ref _reasonChips, value);
        }

        /// <summary>
        /// Rebuilt on every read and has no change notification of its own.
        /// </summary>
        public List<List<FeedbackReasonChipViewModel>> ReasonChipsAsGrid => GetReasonChipsAsGrid();

        public string Comment
        {
            get => _comment;
            set => SetProperty(ref _comment, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool ShowDamageReportInfo
        {
            get => _showDamageReportInfo;
            set => SetProperty(ref _showDamageReportInfo, value);
        }

        /// <summary>
        /// Returns a new truncated copy on each read, so changes to the returned list do not reach
        /// _photos.
        /// </summary>
        public List<FeedbackPhotoItemViewModel> Photos => _photos.Take(MaxPhotoUpload).ToList();

        /// <summary>
        /// Needs a selected reason, no photo still uploading, no pick in progress, and no photo
        /// requirement left open; for example, a selected chip that requires photos while only the
        /// placeholder is present blocks continuing.
        /// </summary>
        public bool CanContinue => _reasonChips?.Any(x => x.IsSelected) == true && !_photos.Any(x => x.IsUploading) && !_isLoadingPhotos && !PhotoRequired;

        public bool CanSkip => _navigationParameter.CanBeSkipped;

        /// <summary>
        /// With no chip selected, the ?? true makes a photo count as required; it is satisfied once
        /// any item has a non-empty UploadedUrl, which the placeholder never gets.
        /// </summary>
        public bool PhotoRequired => (_reasonChips?.FirstOrDefault(x => x.IsSelected)?.PhotoRequired ?? true) && _photos.All(x => string.IsNullOrEmpty(x.UploadedUrl));

        public string TitleLabel => !_navigationParameter.IsCancelReservation
                ? "FeedbackViewModel.TitleReport".GetTranslated()
                : "FeedbackViewModel.TitleCancel".GetTranslated();

        public string ButtonLabel => !_navigationParameter.IsCancelReservation
                ? "FeedbackViewModel.SendReport".GetTranslated()
                : "FeedbackViewModel.CancelReservation".GetTranslated();

        public bool IsCancelReservation => _navigationParameter.IsCancelReservation;

        /// <summary>
        /// Count - 1 is the placeholder's position, so inserting there keeps it last: [A,
        /// placeholder] gives index 1 and becomes [A, B, placeholder]; an empty list gives 0.
        /// </summary>
        private int InserIntoIndex => _photos == null || _photos.Count - 1 < 0 ? 0 : _photos.Count - 1;

        /// <summary>
        /// Set by the view; BackCommandBehaviour reads it to close the overlay instead of
        /// navigating back.
        /// </summary>
        public bool IsPhotoActionsOverlayVisible { get; set; }

        /// <summary>
        /// Raised for the view: Show when the placeholder is tapped on non-iOS platforms, Hide when
        /// back is pressed while the overlay is visible.
        /// </summary>
        public EventHandler HidePhotoActionsOverlayRequested;
        public EventHandler ShowPhotoActionsOverlayRequested;

        public override async Task Initialize()
        {
            // GetReasons catches its own errors and returns a possibly empty list, so IsLoading is
            // still cleared.
            ReasonChips = await GetReasons();
            IsLoading = false;
            await base.Initialize();
        }

        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
            _navigationParameter = parameter;

            // Prevents a second placeholder if Prepare runs more than once on the same instance.
            var lastImage = _photos.FirstOrDefault(x => x.IsLast);
            if (lastImage == null)
            {
                _photos.Add(new FeedbackPhotoItemViewModel { IsLast = true,
                    IsUploading = false });
            }
        }

        /// <summary>
        /// Reads IsCancelReservation and so depends on Prepare having run. Reasons with empty
        /// titles are skipped. On an exception it logs, starts the unknown-error notification
        /// without awaiting it, and returns the chips built so far.
        /// </summary>
        private async Task<List<FeedbackReasonChipViewModel>> GetReasons()
        {
            var items = new List<FeedbackReasonChipViewModel>();
            try
            {
                var result = await _feedbackService.GetReasons();

                var reasons = IsCancelReservation
                        ? result?.Result?.ReservationCancelReasons
                        : result?.Result?.ReservationFinishReasons;

                if (reasons == null) return items;

                foreach (var reason in reasons)
                    if (!string.IsNullOrEmpty(reason.Title))
                        items.Add(new FeedbackReasonChipViewModel
                        {
                            Name = reason.Title,
                            FeedbackId = reason.Id,
                            PhotoRequired = reason.RequirePhotos,
                            IsDamageReport = reason.FeedbackType == FeedbackType.DAMAGE_REPORT
                        });
            }
            catch (Exception ex)
            {
                Logger.Trace(ex.Message, nameof(GetReasons));
                CommonService.NotificationService.UnknownErrorAsync("GetReasons");
            }
            return items;
        }

        private void ReasonSelectedCommandBehaviour(FeedbackReasonChipViewModel reasonChip)
        {
            // Deselecting the other chips before toggling this one keeps at most one chip
            // selected; tapping the selected chip clears the selection.
            ReasonChips.Where(x => x.IsSelected && x != reasonChip).ToList().ForEach(x => x.IsSelected = false);
            reasonChip.IsSelected = !reasonChip.IsSelected;
            // The damage-report hint appears only in finish mode and only while a damage-report
            // chip is selected.
            ShowDamageReportInfo = reasonChip.IsSelected && reasonChip.IsDamageReport && !IsCancelReservation;

            // Both are computed properties, so bindings refresh only when told to.
            RaisePropertyChanged("CanContinue");
            RaisePropertyChanged("PhotoRequired");
        }

        private async Task OpenDamageReportHelpCommandBehavior()
        {
            // The setting is used as a format string, and the current two-letter language code
            // fills {0}; an empty setting does nothing, and a failure to open the browser is only
            // logged.
            if (string.IsNullOrEmpty(AppSettingsViewModel.Instance.DamageReportHelpUrl))
                return;

            try
            {
                await Browser.OpenAsync(string.Format(AppSettingsViewModel.Instance.DamageReportHelpUrl, 
                    System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName), BrowserLaunchMode.External);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, nameof(OpenDamageReportHelpCommandBehavior));
            }
        }

        /// <summary>
        /// Retries a single photo, reached from ItemSelectedCommandBehavior; on an unsuccessful
        /// response UploadedUrl stays empty, so the item can be tapped again.
        /// </summary>
        public async Task ReuploadImage(FeedbackPhotoItemViewModel item)
        {
            item.IsUploading = true;
            await RaisePropertyChanged("CanContinue");

            var uploadPhoto = await _feedbackService.AttachImage(item.ImageLocation);
            if (uploadPhoto.Success)
                item.UploadedUrl = uploadPhoto.Result;

            item.IsUploading = false;
            await RaisePropertyChanged("Photos");
            await RaisePropertyChanged("PhotoRequired");
            await RaisePropertyChanged("CanContinue");
        }

        private async Task UploadPhotoCommandBehavior(bool useCamera)
        {
            try
            {
                // Blocks CanContinue for the whole pick-and-upload run; the finally block clears
                // it even when nothing was picked.
                _isLoadingPhotos = true;
                await RaisePropertyChanged("CanContinue");

                List<string> photos;
                // The iOS picker takes no camera flag; only the Android path honours useCamera.
                if (App.RuntimePlatform == RuntimePlatform.iOS)
                    photos = await PhotoHelper.FeedbackPickPhotoIOS();
                else
                    photos = await PhotoHelper.FeedbackPickPhotoAndroid(useCamera);

                if (photos == null || photos.Count == 0) return;

                foreach (var photo in photos)
                {
                    // The count includes the placeholder and photos from earlier picks; picks
                    // beyond the limit are skipped silently.
                    if (_photos.Count <= MaxPhotoUpload)
                        _photos.Insert(InserIntoIndex, new FeedbackPhotoItemViewModel()
                        {
                            ImageLocation = photo,
                            DeleteCommand = DeleteItemCommand,
                            IsUploading = true
                        });
                }

                await RaisePropertyChanged("Photos");
                await RaisePropertyChanged("PhotoRequired");
                await RaisePropertyChanged("CanContinue");

                // Uploads every pending non-placeholder photo, not only the ones just picked.
                await UploadImages();

                // If the passcode overlay is showing after the upload, a strong subscription waits
                // for its completion message, whose handler only unsubscribes.
                if (!_passcodeOverlayService.IsVisible)
                    return;

                _passcodeFlowCompletedToken = CommonService.Messenger.Subscribe<PasscodeFlowCompletedMessage>(OnPasscodeFlowCompleted, MvxReference.Strong);
            }
            finally
            {
                _isLoadingPhotos = false;
                await RaisePropertyChanged("CanContinue");
            }
        }

        public async Task UploadImages()
        {
            try
            {
                // Iterates over a snapshot so that deletions during the awaits cannot break
                // enumeration, and Contains skips any item removed meanwhile. Each upload waits
                // 500 ms first. Any exception ends the loop and leaves the remaining photos
                // unuploaded.
                if (_photos != null)
                    foreach (var photo in _photos.ToList())
                        if (string.IsNullOrEmpty(photo.UploadedUrl) && !photo.IsLast && _photos.Contains(photo))
                        {
                            photo.IsUploading = true;
                            await Task.Delay(500);
                            var response = await _feedbackService.AttachImage(photo.ImageLocation);
                            if (response.Success)
                                photo.UploadedUrl = response.Result;
                            // A failed response leaves UploadedUrl empty, so the item can be
                            // retried by tapping it.
                            photo.IsUploading = false;
                        }
            }
            catch
            {
                // No need to handle, since upload may be cancelled once navigating to somewhere else.
            }
       
            // Raised whether the loop finished or was interrupted.
            await RaisePropertyChanged("Photos");
            await RaisePropertyChanged("CanContinue");
        }

        private void OnPasscodeFlowCompleted(PasscodeFlowCompletedMessage obj)
        {
            if (_passcodeFlowCompletedToken != null)
            {
                CommonService.Messenger.Unsubscribe<PasscodeFlowCompletedMessage>(_passcodeFlowCompletedToken);
            }
        }

        private async Task ItemSelectedCommandBehavior(FeedbackPhotoItemViewModel item)
        {
            // Tapping a photo that has not been uploaded retries it. Tapping the placeholder opens
            // the picker directly on iOS, or asks the view to show the photo actions overlay
            // elsewhere.
            if (string.IsNullOrEmpty(item.UploadedUrl) && !item.IsLast)
                await ReuploadImage(item);
            else if (item.IsLast)
            {
                if (App.RuntimePlatform == RuntimePlatform.iOS)
                    await UploadPhotoCommandBehavior(false);
                else
                    ShowPhotoActionsOverlayRequested?.Invoke(this, EventArgs.Empty);
            }
        }

        private async Task SendFeedbackCommandBehaviour()
        {
            // Returns silently when no reason is selected.
            var selectedReason = ReasonChips?.Find(x => x.IsSelected);
            if (selectedReason == null) return;

            var images = new List<string>();

            // Only photos with an upload URL are sent; pending or failed ones are dropped without
            // notice.
            foreach (var item in _photos)
                if (!item.IsLast && !string.IsNullOrEmpty(item.UploadedUrl))
                    images.Add(item.UploadedUrl);

            if (IsCancelReservation) await CancelReservation(images, selectedReason);
            else await SendFeedback(images, selectedReason);
        }

        private async Task SkipCommandBehaviour() 
        {
            // Skip yields the same true result as a successful send, so the caller cannot tell the
            // two apart.
            await CloseWithResult(true);
        }

        private async Task SendFeedback(List<string> images, FeedbackReasonChipViewModel reason)
        {
            var feedback = new SubmitFeedbackDto()
            {
                FeedbackId = reason?.FeedbackId,
                ReservationId = _navigationParameter.Reservation?.Id,
                VehicleId = _navigationParameter.Reservation?.AssetId,
                Text = this.Comment,
                Images = images,
                Rating = _navigationParameter.StarRating
            };

            var result = await _feedbackService.Add(feedback);

            // On success the rating is tracked, a snackbar is shown and the view closes with true;
            // on failure an error is shown and the form stays open.
            if (result.Success)
            {
                EventTracker.TripFeedbackStarRating(_navigationParameter.Reservation, _navigationParameter.StarRating, reason.Name);
                _snackbarService.Show(new SnackbarViewModel { Message = "FeedbackViewModel.FeedbackCompletedSnackBarMessage".GetTranslated() });
                await CloseWithResult(true);
            }
            else
                await CommonService.NotificationService.ErrorAsync(result, "SendFeedback");
        }

        private async Task CancelReservation(List<string> images, FeedbackReasonChipViewModel reason)
        {
            var cancelReservation = new StopReservationDto()
            {
                CancelReasonId = reason.FeedbackId,
                CancelReasonComment = Comment,
                CancelReasonPictures = images,
            };

            // The popover performs the cancellation with this request and returns a bool.
            var cancelReservationPopover = ViewModelLoader.Load<CancelReservationPopoverViewModel>();
            
            cancelReservationPopover.SetReservationData(_navigationParameter.Reservation?.Id, cancelReservation);

            var result = await _popoverService.ShowFloatingStatefulPopover(cancelReservationPopover);

            // We want to close the view only if the cancellation succeded.
            if (result)
                await base.BackCommandBehaviour();
        }

        /// <summary>
        /// Removes the first item whose ImageLocation matches, deletes the local file, and raises
        /// notifications without awaiting them.
        /// </summary>
        private void DeleteItemCommandBehavior(string loc)
        {
            var item = _photos.FirstOrDefault(x => x.ImageLocation == loc);
            if (item == null) return;
            _photos.Remove(item);
            PhotoHelper.DeletePhoto(loc);
            RaisePropertyChanged("Photos");
            RaisePropertyChanged("CanContinue");
        }

        private List<List<FeedbackReasonChipViewModel>> GetReasonChipsAsGrid()
        {
            var lines = new List<List<FeedbackReasonChipViewModel>>();

            // Chooses 3 rows for 9 or more chips, 1 row for up to 3, otherwise 2, and row width is
            // the count divided by rows, rounded up. Seven chips give 2 rows of width 4, laid out
            // as [4, 3]; ten chips give [4, 4, 2]; zero chips give an empty grid.
            var rch_count = ReasonChips.Count() >= 9 ? 3 : ReasonChips.Count() <= 3 ? 1 : 2;
            int max_chips_in_one_line = (int)Math.Ceiling(ReasonChips.Count() / (double)rch_count);

            for (int i = 0; i < ReasonChips.Count(); i++)
            {
                // A new row starts at each multiple of the width, and the row cap keeps the grid
                // from getting more than rch_count rows.
                if (i % max_chips_in_one_line == 0 && lines.Count() < rch_count)
                    lines.Add(new List<FeedbackReasonChipViewModel>());

                lines[lines.Count() - 1].Add(ReasonChips[i]);
            }

            return lines;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Runs for every item in the list, including the placeholder.
            foreach (var photo in _photos)
                PhotoHelper.DeletePhoto(photo.ImageLocation);

            base.ViewDestroy(viewFinishing);
        }

        protected override Task BackCommandBehaviour()
        {
            // While the photo overlay is open, back only hides it and does not navigate.
            if (IsPhotoActionsOverlayVisible)
            {
                HidePhotoActionsOverlayRequested?.Invoke(this, EventArgs.Empty);
                return Task.CompletedTask;
            }
            else
                return base.BackCommandBehaviour();
        }
    }
}
