using System;
using System.Threading.Tasks;
using MelriFen.Api.Dto;
using MelriFen.Core.Extensions;
using MelriFen.Core.ViewModels;
using MelriFen.Core.ViewModels.Profile;
using MvvmCross.Navigation;

namespace MelriFen.Core.Services.Business.UserError
{
    public abstract class BaseAction : IUserErrorClickAction
    {
        private readonly IMvxNavigationService _navigation;

        protected BaseAction(IMvxNavigationService navigation)
        {
            _navigation = navigation;
        }

        /// <summary>
        /// Returns null when the profile does not match this action's case; the error service
        /// relies on null to try the next action.
        /// </summary>
        public abstract Task<Action> CreateAction(ProfileDataDto profile);

        /// <summary>
        /// The returned delegate only navigates when invoked, so building it has no side effect.
        /// The information screen opens closable: its close button and back close it, and so does the
        /// button function when it returns true.
        /// </summary>
        protected Action GetNavigationAction(string title, string description, Func<Task<bool>> buttonFunc = null, string buttonText = null, string mainIcon = null)
        {
            return () =>
            {
                _navigation.Navigate<InformationViewModel, InformationViewModel.NavParameter>(new InformationViewModel.NavParameter(
                    title,
                    description,
                    buttonFunc,
                    buttonText,
                    mainIcon: mainIcon,
                    iOSPresenterType: IOSPresenterType.PopOverModalWrappedInNavController));
            };
        }
    }
}
