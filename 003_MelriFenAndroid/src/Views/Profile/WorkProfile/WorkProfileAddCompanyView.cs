/*
 * Binds the company form fields two-way to the view model with localized hints, and keeps the
 * progress bar, the validity marks and the suggestion list in step with the view model. Typing a
 * company code updates SuggestionSearchText. When the view model then raises Suggestions,
 * PopulateSuggestions rebuilds the list, and a tapped row runs SelectCompanyCodeCommand with that
 * suggestion and empties the list. The validity of the name and the address arrives through
 * PropertyChanged and is drawn on the two fields kept as members, because only those two are
 * updated outside the binding set.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Android.Converters;
using MelriFen.Api.Dto;
using MelriFen.Core.Converters;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile.WorkProfile;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.WorkProfile
{
    /// <summary>
    /// The company details of a business card: the company code is searched as it is typed and a
    /// suggestion fills the other fields; the address is edited on its own screen.
    /// </summary>
    [MvxFragmentPresentation(FragmentContentId = global::Android.Resource.Id.Content, AddToBackStack = true, EnterAnimation = Resource.Animation.slide_in_right, ExitAnimation = Resource.Animation.slide_out_left, PopEnterAnimation = Resource.Animation.slide_in_left, PopExitAnimation = Resource.Animation.slide_out_right)]
    public class WorkProfileAddCompanyView : BaseFragment<WorkProfileAddCompanyViewModel>
    {
        private FilledFloatingEditText _companyName;
        private FilledFloatingEditText _companyAddress;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.WorkProfileAddCompanyDetailsView, null);
            SetupNavigationBar(view, Resource.Id.toolbar, "WorkProfileAddCompanyViewModel.Title".GetTranslated());

            return view;
        }

        public override void OnDestroyView()
        {
            // The keyboard is hidden while the fields still exist, so it is not left open over the
            // screen shown after this one.
            HideKeyboard();
            base.OnDestroyView();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<WorkProfileAddCompanyView, WorkProfileAddCompanyViewModel>();

            set.Bind(View.FindViewById<ProgressBar>(Resource.Id.progressBar))
               .For(t => t.Visibility)
               .To(vm => vm.IsLoading)
               .WithConversion<BooleanToVisibiltyValueConverter>();

            var companyCode = View.FindViewById<EditText>(Resource.Id.CompanyCode);
            set.Bind(companyCode).For(t => t.Hint).ToFlyLocalizationId("CompanyCode");
            // The code field feeds the search: every text change sets SuggestionSearchText, not a
            // company code property.
            set.Bind(companyCode).For(t => t.Text).To(vm => vm.SuggestionSearchText);

            _companyName = View.FindViewById<FilledFloatingEditText>(Resource.Id.CompanyName);
            set.Bind(_companyName).For(t => t.Hint).ToFlyLocalizationId("CompanyName").OneWay();
            set.Bind(_companyName).For(t => t.Text).To(vm => vm.CompanyName);

            var companyVatCode = View.FindViewById<FilledFloatingEditText>(Resource.Id.CompanyVATCode);
            set.Bind(companyVatCode).For(t => t.Hint).ToFlyLocalizationId("CompanyVATCode").OneWay();
            set.Bind(companyVatCode).For(t => t.Text).To(vm => vm.CompanyVATCode);

            var companyEmail = View.FindViewById<FilledFloatingEditText>(Resource.Id.CompanyInvoiceEmail);
            set.Bind(companyEmail).For(t => t.Hint).ToFlyLocalizationId("CompanyEmail").OneWay();
            set.Bind(companyEmail).For(t => t.Text).To(vm => vm.CompanyEmail);
            // The input type only changes the keyboard layout; the text still binds as a plain
            // string.
            companyEmail.SetInputType(global::Android.Text.InputTypes.ClassText | global::Android.Text.InputTypes.TextVariationEmailAddress);

            // The address is not typed here: a tap on the field opens the address screen.
            _companyAddress = View.FindViewById<FilledFloatingEditText>(Resource.Id.CompanyAddressText);
            set.Bind(_companyAddress).For(t => t.Hint).ToFlyLocalizationId("CompanyAddress").OneWay();
            // This binding is one-way, so the field shows the formatted address, but nothing typed
            // into it goes back to the view model.
            set.Bind(_companyAddress).For(t => t.Text).To(vm => vm.FullAddressFormatted).OneWay();
            // The click is bound on the background view behind the address field, so a tap
            // anywhere in that area runs OpenAddressViewCommand.
            set.Bind(View.FindViewById(Resource.Id.CompanyAddressBackground))
               .For(t => t.BindClick())
               .To(vm => vm.OpenAddressViewCommand);

            var continueButton = View.FindViewById<MainButton>(Resource.Id.continueButton);
            set.Bind(continueButton).For(t => t.Text).ToFlyLocalizationId("Continue");
            set.Bind(continueButton).For(t => t.BindClick()).To(vm => vm.ContinueCommand);
            // IsRunning follows the command's running state, so the button shows progress while
            // ContinueCommand works.
            set.Bind(continueButton).For(t => t.IsRunning).To(vm => vm.ContinueCommand.IsCommandRunning);
            set.Bind(continueButton).For(t => t.Enabled).To(vm => vm.IsValid);
            // Alpha is derived from IsValid through BooleanToFloatValueConverter, so the button's
            // look follows the same flag that enables it.
            set.Bind(continueButton).For(t => t.Alpha).To(vm => vm.IsValid).WithConversion<BooleanToFloatValueConverter>().OneWay();

            set.Apply();

            // Suggestions and field validity are not in the binding set. They are applied here
            // when the view model raises the matching property name, and all other names are
            // ignored.
            ViewModel.PropertyChanged += (_, e) =>
            {
                switch (e.PropertyName)
                {
                    case nameof(WorkProfileAddCompanyViewModel.Suggestions):
                        PopulateSuggestions();
                        break;
                    case nameof(WorkProfileAddCompanyViewModel.IsCompanyNameValid):
                        _companyName.SetValid(ViewModel.IsCompanyNameValid);
                        break;
                    case nameof(WorkProfileAddCompanyViewModel.IsCompanyFullAddressValid):
                        _companyAddress.SetValid(ViewModel.IsCompanyFullAddressValid);
                        break;
                }
            };

            // Drawn once now, so suggestions that already exist when the view is bound appear
            // without waiting for a change event.
            PopulateSuggestions();
        }

        /// <summary>
        /// One row per suggestion (the code, and the name when the register has one); choosing a
        /// row fills the form and closes the list.
        /// </summary>
        private void PopulateSuggestions()
        {
            // View can be null if a change event arrives after the view is gone; there is then no
            // list to fill.
            var container = View?.FindViewById<LinearLayout>(Resource.Id.CompanySuggestionListView);
            if (container == null)
                return;

            // The list is rebuilt from scratch each time, so old rows never mix with new ones.
            container.RemoveAllViews();
            // ToList takes a snapshot to loop over. A null Suggestions gives an empty list, which
            // leaves the container empty.
            foreach (var suggestion in ViewModel.Suggestions?.ToList() ?? new List<CompanySearchDto>())
            {
                // Example: code 123 with name Alpha shows "123 Alpha"; code 123 with a null or
                // empty name shows "123" alone.
                var row = new TextView(Context)
                {
                    Text = string.IsNullOrEmpty(suggestion.CompanyName)
                        ? suggestion.CompanyCode
                        : $"{suggestion.CompanyCode} {suggestion.CompanyName}"
                };
                // Each row's handler captures that row's own suggestion, because the foreach
                // variable is new on every iteration.
                row.Click += (_, __) =>
                {
                    HideKeyboard();
                    ViewModel.SelectCompanyCodeCommand.Execute(suggestion);
                    // Clearing right after the selection removes every row at once, without
                    // waiting for a new Suggestions event.
                    container.RemoveAllViews();
                };
                container.AddView(row);
            }
        }
    }
}
