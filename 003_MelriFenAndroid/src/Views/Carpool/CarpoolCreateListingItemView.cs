/*
 * A form fragment for creating or editing a carpool listing, tying each on-screen control to the
 * view model through an MvvmCross binding set. The From, To, seat count, car and departure fields
 * cannot be typed into. Gaining focus or a click on one of them hides the keyboard and runs a
 * view-model command, or opens the pickers. Departure time is picked in two dialogs, date then
 * time. The date waits in `_selectedDate` until the time dialog combines both into
 * `ViewModel.DepartureTime`. The create and cancel actions hide the keyboard before running their
 * commands.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Converters;
using MelriFen.Core.Converters;
using MelriFen.Core.ViewModels.Carpool;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace MelriFen.Android.Views.Carpool
{
    /// <summary>
    /// The fragment is placed in the activity's root content view with slide animations. Because it
    /// is added to the back stack, Back returns to the previous screen.
    /// </summary>
    [MvxFragmentPresentation(
        FragmentContentId = global::Android.Resource.Id.Content,
        EnterAnimation = Resource.Animation.slide_in_from_right,
        ExitAnimation = Resource.Animation.slide_out_to_right,
        PopEnterAnimation = Resource.Animation.slide_in_from_left,
        PopExitAnimation = Resource.Animation.slide_out_to_left,
        AddToBackStack = true)]
    public class CarpoolCreateListingItemView : BaseFragment<CarpoolCreateListingItemViewModel>
    {
        /// <summary>
        /// Holds the date from the date dialog until the time dialog finishes. `OnTimeSet` reads
        /// only its year, month and day.
        /// </summary>
        private DateTime _selectedDate;
        /// <summary>
        /// Under an English culture, Monday 5 February at 14:30 shows as "Mon, 05 Feb 14:30". `ddd`
        /// and `MMM` follow the current culture.
        /// </summary>
        private readonly string _dateTimeFormat = "ddd, dd MMM HH:mm";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Inflating through MvvmCross connects the layout's bindings to this fragment's
            // binding context. The null root means the layout is not attached to `container` here.
            return this.BindingInflate(Resource.Layout.carpool_create_listing_item, null);
        }

        /// <summary>
        /// Every lookup goes through `View`, which exists only after `OnCreateView` has returned,
        /// so this must run after it. Nothing takes effect until `set.Apply()` at the end.
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CarpoolCreateListingItemView, CarpoolCreateListingItemViewModel>();
            var title = View.FindViewById<TextView>(Resource.Id.create_listing_item_fragment_title);
            set.Bind(title).For(t => t.Text).To(vm => vm.TitleTranslation);
            var description = View.FindViewById<TextView>(Resource.Id.create_listing_item_fragment_description);
            // Text comes from the localization id "Description", not from a view-model property.
            set.Bind(description).For(t => t.Text).ToFlyLocalizationId("Description");

            var back = View.FindViewById<ImageButton>(Resource.Id.create_listing_item_fragment_button_back);
            set.Bind(back).For(t => t.BindClick()).To(vm => vm.BackCommand);
            // One tap on Back both runs `BackCommand` through the binding and hides the keyboard
            // through this handler.
            back.Click += HideKeyboardOnClick;

            var progressBarLoading = View.FindViewById<ProgressBar>(Resource.Id.create_request_fragment_progress);
            set.Bind(progressBarLoading).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>();

            var contentLayout = View.FindViewById<ScrollView>(Resource.Id.create_listing_item_fragment_content);
            // The content is driven by the same `IsLoading` flag as the progress bar, with
            // converter parameter `true`.
            set.Bind(contentLayout).For(t => t.Visibility).To(vm => vm.IsLoading).WithConversion<BooleanToVisibiltyValueConverter>(true);

            var etFrom = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etFrom);
            set.Bind(etFrom).For(t => t.Text).To(vm => vm.AddressFrom);
            set.Bind(etFrom).For(t => t.BindClick()).To(vm => vm.SearchCityFromCommand);

            var tilFrom = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilFrom);
            set.Bind(tilFrom).For(t => t.Hint).ToFlyLocalizationId("From");
            // A null `KeyListener` blocks keyboard input, so the text changes only through the
            // `AddressFrom` binding.
            etFrom.KeyListener = null;
            // On Android, a tap that first moves focus into an edit text does not raise `Click`.
            // This focus handler runs the search for that first tap, and later taps go through the
            // click binding.
            etFrom.FocusChange += From_FocusChange;

            var etTo = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etTo);
            set.Bind(etTo).For(t => t.Text).To(vm => vm.AddressTo);
            set.Bind(etTo).For(t => t.BindClick()).To(vm => vm.SearchCityToCommand);

            var tilTo = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilTo);
            set.Bind(tilTo).For(t => t.Hint).ToFlyLocalizationId("To");
            etTo.KeyListener = null;
            etTo.FocusChange += To_FocusChange;

            var etDepartureDate = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etDepartureDate);
            // The converter parameter makes the bound `DepartureTime` display in the format kept
            // in `_dateTimeFormat`.
            set.Bind(etDepartureDate).For(t => t.Text).To(vm => vm.DepartureTime).WithConversion<DateTimeToFormattedStringConverter>(_dateTimeFormat);

            var tilDepartureDate = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilDepartureDate);
            set.Bind(tilDepartureDate).For(t => t.Hint).ToFlyLocalizationId("DepartureTime");

            etDepartureDate.KeyListener = null;
            etDepartureDate.FocusChange += DepartureTime_FocusChanged;
            // A click only opens the date dialog. The view model changes only after both dialogs
            // finish, in `OnTimeSet`.
            etDepartureDate.Click += (_, __) => OpenDateTimePickerDialog();

            var etPrice = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etPrice);
            set.Bind(etPrice).For(t => t.Text).To(vm => vm.Price);
            var tilPrice = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilPrice);
            // Unlike the other hints, this one comes from a view-model property rather than a
            // localization id.
            set.Bind(tilPrice).For(t => t.Hint).To(vm => vm.SeatPriceLabelTranslation);

            var etSeatCount = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etSeatCount);
            set.Bind(etSeatCount).For(t => t.Text).To(vm => vm.TotalSeats);
            set.Bind(etSeatCount).For(t => t.BindClick()).To(vm => vm.SelectSeatCountCommand);

            var tilSeatCount = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilSeatCount);
            set.Bind(tilSeatCount).For(t => t.Hint).ToFlyLocalizationId("SeatCount");
            etSeatCount.KeyListener = null;
            etSeatCount.FocusChange += SeatCount_FocusChange;

            var etCar = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etCar);
            set.Bind(etCar).For(t => t.Text).To(vm => vm.Car);
            set.Bind(etCar).For(t => t.BindClick()).To(vm => vm.SelectCarCommand);

            var tilCar = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilCar);
            set.Bind(tilCar).For(t => t.Hint).ToFlyLocalizationId("Car");
            etCar.KeyListener = null;
            etCar.FocusChange += Car_FocusChange;

            var etCarDescription = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etCarDescription);
            set.Bind(etCarDescription).For(t => t.Text).To(vm => vm.CarDescription);
            var tilCarDescription = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilCarDescription);
            set.Bind(tilCarDescription).For(t => t.Hint).ToFlyLocalizationId("CarMakeModelYear");
            // The car description field's visibility follows `CarDescriptionVisible`, with
            // converter parameter `false`.
            set.Bind(tilCarDescription).For(t => t.Visibility).To(vm => vm.CarDescriptionVisible).WithConversion<BooleanToVisibiltyValueConverter>(false);

            var etComment = View.FindViewById<Google.Android.Material.TextField.TextInputEditText>(Resource.Id.etComment);
            set.Bind(etComment).For(t => t.Text).To(vm => vm.Comment);
            var tilComment = View.FindViewById<Google.Android.Material.TextField.TextInputLayout>(Resource.Id.tilComment);
            set.Bind(tilComment).For(t => t.Hint).ToFlyLocalizationId("Comment");

            var btnCreate = View.FindViewById<Controls.MainButton>(Resource.Id.create_listing_item_fragment_button_create);
            set.Bind(btnCreate).For(t => t.Text).To(vm => vm.CreateButtonTranslation);
            // Enabled state and alpha both follow `IsValid`, and `IsRunning` mirrors the create
            // command's running state. The click itself is wired by hand below, not bound.
            set.Bind(btnCreate).For(t => t.Enabled).To(vm => vm.IsValid);
            set.Bind(btnCreate).For(t => t.IsRunning).To(vm => vm.CreateListingCommand.IsRunning);
            set.Bind(btnCreate).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();
            btnCreate.Click += CreateBtn_Click;

            var cancelTripLayout = View.FindViewById<LinearLayout>(Resource.Id.cancelTripLayoutWrapper);
            // The cancel section's visibility follows `IsEdit`. Its click handler sits on the
            // wrapper layout, not on the `cancelTrip` text.
            set.Bind(cancelTripLayout).For(t => t.Visibility).To(vm => vm.IsEdit).WithConversion<BooleanToVisibiltyValueConverter>();

            var cancelTrip = View.FindViewById<TextView>(Resource.Id.cancelTrip);
            set.Bind(cancelTrip).For(t => t.Text).ToFlyLocalizationId("CancelListing");
            cancelTripLayout.Click += CancelTripWrapper_Click;
            // Bindings declared on `set` only take effect from this call.
            set.Apply();
        }

        private void CancelTripWrapper_Click(object sender, EventArgs e)
        {
            // The keyboard is hidden before the cancel command runs.
            HideKeyboard();

            ViewModel.CancelListingCommand.Execute(null);
        }

        private void CreateBtn_Click(object sender, EventArgs e)
        {
            HideKeyboard();
            // Same order as cancel: hide the keyboard, then run the create command.
            ViewModel.CreateListingCommand.Execute(null);
        }

        /// <summary>
        /// This and the next three handlers react only when their field gains focus; losing focus
        /// does nothing. The cast assumes the sender is a `TextInputEditText`.
        /// </summary>
        private void To_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (((sender as Google.Android.Material.TextField.TextInputEditText).HasFocus))
            {
                HideKeyboard();
                ViewModel.SearchCityToCommand.Execute(null);
            }
        }

        private void From_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (((sender as Google.Android.Material.TextField.TextInputEditText).HasFocus))
            {
                HideKeyboard();
                ViewModel.SearchCityFromCommand.Execute(null);
            }
        }

        private void Car_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (((sender as Google.Android.Material.TextField.TextInputEditText).HasFocus))
            {
                HideKeyboard();
                ViewModel.SelectCarCommand.Execute(null);
            }
        }

        private void SeatCount_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (((sender as Google.Android.Material.TextField.TextInputEditText).HasFocus))
            {
                HideKeyboard();
                ViewModel.SelectSeatCountCommand.Execute(null);
            }
        }

        /// <summary>
        /// Unlike the other focus handlers, this one opens the dialogs directly instead of running
        /// a view-model command.
        /// </summary>
        private void DepartureTime_FocusChanged(object sender, EventArgs e)
        {       
            if (((sender as Google.Android.Material.TextField.TextInputEditText).HasFocus))
            {
                HideKeyboard();
                OpenDateTimePickerDialog();
            }
        }

        private void OpenDateTimePickerDialog()
        {
            // The date dialog starts on the current `DepartureTime`.
            var initDate = ViewModel.DepartureTime;

            // `DatePickerDialog` counts months from 0, so March (3) is passed as 2.
            var dialog = new DatePickerDialog(Context, OnDateSet, initDate.Year, initDate.Month - 1, initDate.Day);
            // The picker's range comes from the view model's `MinDateTime` and `MaxDateTime`,
            // converted to epoch milliseconds through a Java `Calendar`.
            dialog.DatePicker.MinDate = ConvertToCalendar(ViewModel.MinDateTime).TimeInMillis;
            dialog.DatePicker.MaxDate = ConvertToCalendar(ViewModel.MaxDateTime).TimeInMillis;
            dialog.Show();
        }

        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The date is kept in the field because the time dialog's callback does not receive
            // it.
            _selectedDate = e.Date;
            var initTime = ViewModel.DepartureTime;

            // The time dialog starts at the current departure hour and minute in 24-hour mode
            // (`true`). If it is dismissed, `DepartureTime` stays unchanged even though
            // `_selectedDate` was already overwritten.
            var dialog = new TimePickerDialog(Context, OnTimeSet, initTime.Hour, initTime.Minute, true);
            dialog.Show();
        }

        private void OnTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {           
            // Seconds are set to 0. For example, a picked date of 5 February 2025 and a picked
            // time of 14:30 give 5 February 2025 14:30:00.
            ViewModel.DepartureTime = new DateTime(_selectedDate.Year, _selectedDate.Month, _selectedDate.Day, e.HourOfDay, e.Minute, 0);         
        }

        /// <summary>
        /// Returns a calendar with the given date and time set to the second, built so the date
        /// picker's bounds can be read as milliseconds.
        /// </summary>
        private Java.Util.Calendar ConvertToCalendar(DateTime date)
        {
            // `Calendar.Instance` returns a new calendar in the default time zone. `Set` below
            // does not clear milliseconds, so those remain from the current moment.
            var calendar = Java.Util.Calendar.Instance;
            // Calendar months count from 0, so December (12) becomes 11.
            calendar.Set(date.Year, date.Month - 1, date.Day, date.Hour, date.Minute, date.Second);

            return calendar;
        }
    }
}
