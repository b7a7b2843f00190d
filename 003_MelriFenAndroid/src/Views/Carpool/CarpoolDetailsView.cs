/*
 * Shows one carpool listing as an MvvmCross fragment bound to CarpoolDetailsViewModel.
 * OnCreateView inflates the layout and sets up the navigation bar, then SetBindings reads widgets
 * from this.View, so it depends on the view already existing. Simple text, click and visibility
 * properties are declared in one binding set, while the details rows, request rows and several
 * visibilities are rebuilt by hand from the view model. A single PropertyChanged handler, kept in
 * a field, does that rebuilding when named view-model properties change, and it is detached both
 * before it is reattached and when the view is destroyed.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using MelriFen.Android.Converters;
using MelriFen.Core.ViewModels.Carpool;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Linq;

namespace MelriFen.Android.Views.Carpool
{
    /// <summary>
    /// The fragment is placed in the activity's content container and added to the back stack, so
    /// Back pops it with the reverse slide animations.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        AddToBackStack = true,
        EnterAnimation = Resource.Animation.fragment_slide_in_right,
        ExitAnimation = Resource.Animation.fragment_slide_out_left,
        PopEnterAnimation = Resource.Animation.fragment_slide_in_left,
        PopExitAnimation = Resource.Animation.fragment_slide_out_right
        )]
    public class CarpoolDetailsView : BaseFragment<CarpoolDetailsViewModel>
    {
        public override bool UseXForClose => true;

        /// <summary>
        /// Holds the current subscription to ViewModel.PropertyChanged so the same delegate can be
        /// removed later; null means nothing is attached.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _propertyChangedHandler;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded; this fragment returns the view it inflates itself.
            base.OnCreateView(inflater, container, savedInstanceState);

            // A null parent means the inflated view is not attached to the container here; the
            // fragment manager attaches the returned view.
            var view = this.BindingInflate(Resource.Layout.layout_carpool_details_view, null);

            // The title is passed as a single space rather than empty text.
            SetupNavigationBar(
                   view,
                   Resource.Id.navigationBarView,
                   Resource.Id.tvNavigationBarTitle,
                   " ",
                   Resource.Id.btnNavigationBarRight,
                   navigationBarTitleAppearance: NavigationBarTitleAppearance.Large);

            // Turns off nested scrolling for the details scroll view found by cdScroll.
            ViewCompat.SetNestedScrollingEnabled(view.FindViewById<AndroidX.Core.Widget.NestedScrollView>(Resource.Id.cdScroll), false);

            return view;
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CarpoolDetailsView, CarpoolDetailsViewModel>();

            var driverInfoWrapper = this.View.FindViewById<LinearLayout>(Resource.Id.llFloatingPhoneNumberContainer);
            set.Bind(driverInfoWrapper).For(t => t.BindClick()).To(vm => vm.OpenChatsCommand);

            var tvFromAddress = this.View.FindViewById<TextView>(Resource.Id.tvFromAddress);
            // These paths go through CarpoolDetails, so the text updates when that object is
            // replaced and raises its change notification.
            set.Bind(tvFromAddress).For(t => t.Text).To(vm => vm.CarpoolDetails.AddressFrom);

            var tvToAddress = this.View.FindViewById<TextView>(Resource.Id.tvToAddress);
            set.Bind(tvToAddress).For(t => t.Text).To(vm => vm.CarpoolDetails.AddressTo);

            var tvComment = this.View.FindViewById<TextView>(Resource.Id.tvComment);
            set.Bind(tvComment).For(t => t.Text).To(vm => vm.CarpoolDetails.Comment);

            // The comment wrapper has no binding; its visibility changes only in the handler below
            // when CarpoolDetails changes, and until then it keeps the layout's value.
            var commentWrapper = this.View.FindViewById<AndroidX.ConstraintLayout.Widget.ConstraintLayout>(Resource.Id.commentWrapper);

            var editBtn = this.View.FindViewById<Button>(Resource.Id.btnEditListing);
            set.Bind(editBtn).For(t => t.Visibility).To(vm => vm.CarpoolDetails.IsDriver).WithConversion<BooleanToVisibiltyValueConverter>();
            set.Bind(editBtn).For(t => t.Text).ToFlyLocalizationId("EditBtn");
            set.Bind(editBtn).For(t => t.BindClick()).To(vm => vm.EditListingCommand);

            var bookLayout = this.View.FindViewById<LinearLayout>(Resource.Id.llBookContainer);
            // Bound to the same IsDriver value as the edit button, but with true passed as the
            // converter parameter.
            set.Bind(bookLayout).For(t => t.Visibility).To(vm => vm.CarpoolDetails.IsDriver)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            var requestBtn = this.View.FindViewById<Button>(Resource.Id.btnBookRide);
            set.Bind(requestBtn).For(t => t.BindClick()).To(vm => vm.RequestSeatCommand);
            set.Bind(requestBtn).For(t => t.Text).ToFlyLocalizationId("RequestSeat");

            var chatBtn = this.View.FindViewById<AndroidX.CardView.Widget.CardView>(Resource.Id.cstBtnChatWrapper);
            set.Bind(chatBtn).For(t => t.BindClick()).To(vm => vm.OpenChatToDriverCommand);

            var chatLabel = this.View.FindViewById<TextView>(Resource.Id.tvChat);
            set.Bind(chatLabel).For(t => t.Text).ToFlyLocalizationId("Chat");

            var rideMatesLabel = this.View.FindViewById<TextView>(Resource.Id.tvRideMates);
            set.Bind(rideMatesLabel).For(t => t.Text).ToFlyLocalizationId("RideMates");

            var requestsStatusLabel = this.View.FindViewById<TextView>(Resource.Id.tvRequestsStatus);
            set.Bind(requestsStatusLabel).For(t => t.Text).To(vm => vm.RequestsLabel);

            var progress = this.View.FindViewById<ProgressBar>(Resource.Id.progress_bar);
            set.Bind(progress).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            var requestSeatProgress = this.View.FindViewById<ProgressBar>(Resource.Id.requestSeatProgress);
            set.Bind(requestSeatProgress).For(t => t.Visibility).To(vm => vm.IsRequestSeatLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            var cancelSeatBtn = this.View.FindViewById<Button>(Resource.Id.btnCancelRequestSeat);
            set.Bind(cancelSeatBtn).For(t => t.BindClick()).To(vm => vm.CancelSeatCommand);
            set.Bind(cancelSeatBtn).For(t => t.Text).ToFlyLocalizationId("CancelRequest");

            var cstDetailsScroll = this.View.FindViewById<AndroidX.Core.Widget.NestedScrollView>(Resource.Id.cdScroll);
            // The scroll view uses the same IsLoading source as the progress bar, with true passed
            // as the converter parameter.
            set.Bind(cstDetailsScroll).For(t => t.Visibility).To(vm => vm.IsLoading)
                .WithConversion<BooleanToVisibiltyValueConverter>(true);

            // Rows are built once here because the handler reacts only to later changes, not to
            // the current values.
            PopulateDetailsLayout();
            PopulateRequestsLayout();

            // Removing the old delegate first keeps a repeated SetBindings call from stacking
            // handlers that would each rebuild the rows.
            if (_propertyChangedHandler != null)
            {
                ViewModel.PropertyChanged -= _propertyChangedHandler;
            }

            // Property names are compared as plain strings, so renaming those view-model
            // properties stops these updates without a build error.
            _propertyChangedHandler = (sender, e) =>
            {
                if (e.PropertyName == "CarpoolDetails")
                {
                    // When Requests is null, the status label and existing request rows are left
                    // as they were.
                    if (ViewModel.CarpoolDetails.Requests != null)
                    {
                        requestsStatusLabel.Visibility = this.GetRequestsStatusLabelVisibility();
                        PopulateRequestsLayout();
                    }

                    commentWrapper.Visibility = GetCommentWrapperVisibility();
                }

                if (e.PropertyName == "CarpoolDetailsList")
                {
                    PopulateDetailsLayout();
                }

                // Either flag changing recomputes both buttons, because each button's visibility
                // depends on both flags.
                if (e.PropertyName == "IsCancelBtnVisible" || e.PropertyName == "IsRequestSeatLoading")
                {
                    cancelSeatBtn.Visibility = this.GetCancelSeatButtonVisibility();
                    requestBtn.Visibility = this.GetRequestButtonVisibility();
                }
            };
            ViewModel.PropertyChanged += _propertyChangedHandler;

            // Apply runs after every binding on the set has been declared.
            set.Apply();
        }

        /// <summary>
        /// Gone whenever a request is loading. For example, IsCancelBtnVisible true and
        /// IsRequestSeatLoading false gives Visible here and Gone for the request button.
        /// </summary>
        private ViewStates GetCancelSeatButtonVisibility()
        {
            if (!ViewModel.IsCancelBtnVisible || ViewModel.IsRequestSeatLoading)
            {
                return ViewStates.Gone;
            }

            return ViewStates.Visible;
        }

        /// <summary>
        /// The opposite of the cancel button outside loading, so at most one of the two is shown;
        /// during loading both are Gone.
        /// </summary>
        private ViewStates GetRequestButtonVisibility()
        {
            if (ViewModel.IsCancelBtnVisible || ViewModel.IsRequestSeatLoading)
            {
                return ViewStates.Gone;
            }

            return ViewStates.Visible;
        }

        private ViewStates GetCommentWrapperVisibility()
        {
            // A null or empty comment hides the whole wrapper rather than showing a blank box.
            if (!string.IsNullOrEmpty(ViewModel.CarpoolDetails.Comment))
            {
                return ViewStates.Visible;
            }

            return ViewStates.Gone;
        }

        private ViewStates GetRequestsStatusLabelVisibility()
        {
            // The caller checks Requests for null first; this shows the status text only when the
            // list is empty.
            if (ViewModel.CarpoolDetails.Requests.Count == 0)
            {
                return ViewStates.Visible;
            }

            return ViewStates.Gone;
        }

        /// <summary>
        /// Clears the container before filling it, so repeated calls rebuild the rows instead of
        /// appending duplicates; a null list leaves it empty.
        /// </summary>
        private void PopulateDetailsLayout()
        {
            var detailsLayout = this.View.FindViewById<LinearLayout>(Resource.Id.llDetailsContainer);
            detailsLayout.RemoveAllViews();

            if (ViewModel.CarpoolDetailsList == null)
            {
                return;
            }

            foreach (var details in ViewModel.CarpoolDetailsList)
            {
                // One item view per entry, added in list order.
                var detailsView = new CarpoolDetailsItemView(Context);
                detailsView.UpdateData(details);
                detailsLayout.AddView(detailsView);
            }
        }

        private void PopulateRequestsLayout()
        {
            var requestsContainer = this.View.FindViewById<LinearLayout>(Resource.Id.llRequestContainer);
            requestsContainer.RemoveAllViews();

            if (ViewModel.CarpoolDetails == null)
            {
                return;
            }

            // A null or empty Requests list leaves the container empty.
            if (ViewModel.CarpoolDetails.Requests == null || ViewModel.CarpoolDetails.Requests.Count == 0)
            {
                return;
            }

            // The last request is the one flagged as the current user's; with three requests, only
            // the third row gets true.
            var myRequest = ViewModel.CarpoolDetails.Requests.Last();

            foreach (var request in ViewModel.CarpoolDetails.Requests)
            {
                if (request.RequestStatus == Api.Dto.Enum.CarpoolRequestStatus.Pending)
                {
                    var requestView = new CarpoolPendingRequestView(Context);
                    // Casting both to object forces a reference comparison, so only the exact
                    // instance returned by Last() is flagged, whatever equality the request type
                    // defines.
                    requestView.UpdateData(request, ViewModel.OpenDirectChatCommand, ViewModel.RejectRequestCommand, ViewModel.AcceptRequestCommand, (object)myRequest == (object)request);
                    requestsContainer.AddView(requestView);
                }
                else if (request.RequestStatus == Api.Dto.Enum.CarpoolRequestStatus.Accepted)
                {
                    var requestView = new CarpoolAcceptedRequestView(Context);
                    // Accepted rows also receive IsDriver, unlike pending rows.
                    requestView.UpdateData(request, ViewModel.OpenActionSheetCommand, ViewModel.OpenDirectChatCommand, (object)myRequest == (object)request, ViewModel.CarpoolDetails.IsDriver);
                    requestsContainer.AddView(requestView);
                }
            }
        }

        public override void OnDestroyView()
        {
            // The handler is removed before base teardown so later property changes cannot reach
            // widgets of a destroyed view; clearing the field stops a later SetBindings from
            // trying to remove it again.
            if (_propertyChangedHandler != null)
            {
                ViewModel.PropertyChanged -= _propertyChangedHandler;
                _propertyChangedHandler = null;
            }

            base.OnDestroyView();
        }

        /// <summary>
        /// Android recreates fragments through a public parameterless constructor.
        /// </summary>
        public CarpoolDetailsView()
        {
        }
    }
}
