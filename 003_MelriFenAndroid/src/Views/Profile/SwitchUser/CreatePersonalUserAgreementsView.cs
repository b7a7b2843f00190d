/*
 * Builds a screen with a localized title and description, back and continue buttons wired to the
 * view model's commands, and a list of tappable agreement rows. The rows are built from the view
 * model's Agreements collection into the content layout. They are built once when the view is
 * created, but only if loading has finished. After that they are rebuilt whenever the view model
 * reports that Agreements changed. The change handler is kept in a field so that it can be
 * detached before re-attaching and again when the view is destroyed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelriFen.Android.Controls;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels.Profile;
using MelriFen.Core.ViewModels.Profile.SwitchUser;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace MelriFen.Android.Views.Profile.SwitchUser
{
    [MvxFragmentPresentation(
       FragmentContentId = global::Android.Resource.Id.Content,
       AddToBackStack = true,
       EnterAnimation = Resource.Animation.enter_from_bottom,
       ExitAnimation = Resource.Animation.exit_to_top,
       PopEnterAnimation = Resource.Animation.enter_from_top,
       PopExitAnimation = Resource.Animation.exit_to_bottom)]
    public class CreatePersonalUserAgreementsView : BaseFragment<CreatePersonalUserAgreementsViewModel>
    {
        /// <summary>
        /// Holds the exact delegate instance that was subscribed, because removing a fresh lambda
        /// would not match and would leave the old handler attached.
        /// </summary>
        PropertyChangedEventHandler _agreementsChangedHandler;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.fragment_createpersonalagreements, null);

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // While loading, Agreements is not read here; the PropertyChanged handler set up in
            // SetBindings builds the rows once Agreements is raised.
            if (ViewModel.IsLoading == false)
            {
                PopulateItems();
            }

            base.OnViewCreated(view, savedInstanceState);
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<CreatePersonalUserAgreementsView, CreatePersonalUserAgreementsViewModel>();

            var titleTextView = View.FindViewById<TextView>(Resource.Id.titleTextView);
            set.Bind(titleTextView)
                .For(t => t.Text)
                .ToFlyLocalizationId("Title");

            var descriptionTextView = View.FindViewById<TextView>(Resource.Id.descriptionTextView);
            set.Bind(descriptionTextView)
                .For(t => t.Text)
                .ToFlyLocalizationId("Description");

            var backButton = View.FindViewById<ImageButton>(Resource.Id.backButton);
            set.Bind(backButton)
                .For(t => t.BindClick())
                .To(vm => vm.BackCommand);

            var continueButton = View.FindViewById<MainButton>(Resource.Id.continueButton);
            set.Bind(continueButton)
                .For(t => t.BindClick())
                .To(vm => vm.ContinueCommand);

            set.Bind(continueButton)
                .For(t => t.Text)
                .ToFlyLocalizationId("ButtonTitle");

            set.Bind(continueButton)
                .For(t => t.IsRunning)
                .To(vm => vm.ContinueCommand.IsRunning);

            // Detaching first keeps repeated SetBindings calls from stacking handlers; on the
            // first call the field is null and removing null does nothing.
            ViewModel.PropertyChanged -= _agreementsChangedHandler;
            _agreementsChangedHandler = (_, e) =>
            {
#pragma warning disable CS8622, CS8630
                // Only an Agreements change rebuilds the rows; every other property name is
                // ignored.
                switch (e.PropertyName)
                {
                    case nameof(ViewModel.Agreements):
                        PopulateItems();
                        break;
                }
#pragma warning restore
            };
            ViewModel.PropertyChanged += _agreementsChangedHandler;

            set.Apply();
        }

        public override void OnDestroyView()
        {
            // Detaching here stops a view model that outlives this view from calling PopulateItems
            // after the view hierarchy is gone.
            ViewModel.PropertyChanged -= _agreementsChangedHandler;
            base.OnDestroyView();
        }

        void PopulateItems()
        {
            var content = View.FindViewById<LinearLayout>(Resource.Id.contentLayout);

            // Child 0 is kept and every later child is removed, so a rebuild replaces the rows
            // instead of appending to them; for example, 4 children gives RemoveViews(1, 3),
            // leaving only the first.
            if (content.ChildCount > 1)
                content.RemoveViews(1, (content.ChildCount) - 1);

            // Agreements must hold at least one item here, because Last() throws on an empty
            // sequence.
            var last = ViewModel.Agreements.Last();

            // Any row whose title equals the last item's title is flagged as last, so every
            // duplicate of that title gets the flag.
            foreach (var itemType in ViewModel.Agreements)
            {
                var itemView = new AboutUsItemView(Context, itemType.Title, last.Title == itemType.Title);
                // Each row's handler captures its own itemType; a row whose item has no command
                // ignores the tap.
                itemView.Click += async (_, __) =>
                {
                    if (itemType.Command != null)
                        await itemType.Command.ExecuteAsync();
                };

                content.AddView(itemView);
            }
        }
    }
}
