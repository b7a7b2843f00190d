using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MelriFen.Core.Utils;
using MelriFen.Core.ViewModels.Reservation;
using System.Diagnostics.CodeAnalysis;

namespace MelriFen.Core.ViewModels.Misc.AgeRestriction
{
    /// <summary>
    /// Age-restriction popup whose navigation result is the user's yes/no answer; closing, going
    /// back or dismissing reports false.
    /// </summary>
    public class AgeRestrictionInfoViewModel : BaseViewModel<AgeRestrictionInfoViewModel.NavParameter, bool>
    {
        public AgeRestrictionInfoViewModel()
        {
            GetHelpCommand = new AsyncCommand(GetHelpCommandBehavior);
            CloseWithResultCommand = new AsyncCommand<bool>(CloseWithResultCommandBehavior);
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.PopOverModal;

        public bool IsOnboarding { get; private set; }

        /// <summary>
        /// Onboarding uses separate wording from the normal rental flow.
        /// </summary>
        public string TitleLabel
        {
            get => IsOnboarding ? "AgeRestrictionInfoViewModel.TitleOnboarding".GetTranslated() : "AgeRestrictionInfoViewModel.Title".GetTranslated();
        }

        public string MessageLabel
        {
            get => IsOnboarding ? "AgeRestrictionInfoViewModel.MessageOnboarding".GetTranslated() : "AgeRestrictionInfoViewModel.Message".GetTranslated();
        }

        public AsyncCommand GetHelpCommand { get; }

        public AsyncCommand<bool> CloseWithResultCommand { get; }

        /// <summary>
        /// Must run before the labels are read, since both depend on IsOnboarding and
        /// NameForNavResult decides which screen gets the result.
        /// </summary>
        public override void Prepare(NavParameter parameter)
        {
            NameForNavResult = parameter.NameForNavResult;
            IsOnboarding = parameter.IsOnboarding;
        }

        public async override void ViewDisappeared()
        {
            if (IsAndroid == true)
            {
                // Dont close with Result in Android !!
                // On Android, it could be that this ViewModel gets a "DeActivated" even in tablet Popup, if user opens a KeyBorad.
                // Then on same screen, the box is being shown, but view model lost and ready to get new navResult.
                // That means, this method has no use in Android, thus must do nothing
                return;
            }

            // On iOS, leaving the popover by any route other than the commands still reports
            // false, so the opener always gets an answer; on Android this path returns early
            // instead.
            await CloseWithResult(false);
            base.ViewDisappeared();
        }

        /// <summary>
        /// Opens help over this popup without closing it, so no result is sent yet.
        /// </summary>
        private static async Task GetHelpCommandBehavior()
        {
            await ViewModelLoader
                .Load<GetHelpPopoverViewModel>()
                .ShowGetHelpPopover(Enum.GetHelpPopoverCaller.Reservation, false);
        }

        private async Task CloseWithResultCommandBehavior(bool result)
        {
            await CloseWithResult(result);
        }

        /// <summary>
        /// Back navigation counts as declining, so it closes with false rather than leaving without
        /// a result.
        /// </summary>
        protected override async Task BackCommandBehaviour()
        {
            await CloseWithResult(false);
            return;
        }

        public class NavParameter : BaseNavParameter
        {

            public NavParameter(bool isOnboarding, string nameForNavResult)
                : base(nameForNavResult)
            {
                IsOnboarding = isOnboarding;
            }

            public bool IsOnboarding { get; }
        }
    }
}
