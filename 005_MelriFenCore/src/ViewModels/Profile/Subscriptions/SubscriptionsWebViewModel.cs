/*
 * Holds the URL handed in through Prepare and exposes the signed-in user's token. On iOS it is
 * shown modally inside a navigation controller.
 */
using MelriFen.Core.Services.Business;

namespace MelriFen.Core.ViewModels.Profile.Subscriptions
{
    public class SubscriptionsWebViewModel : BaseViewModel<string>
    {
        private readonly IAuthorizeService _authorizeService;

        public SubscriptionsWebViewModel(IAuthorizeService authorizeService)
        {
            _authorizeService = authorizeService;
        }

        public override IOSPresenterType IOSPresenterType => IOSPresenterType.ModalWrappedInNavController;

        public string MonthlySubscriptionsUrl { get; set; }

        /// <summary>
        /// Null when there is no current user.
        /// </summary>
        public string Token => _authorizeService.CurrentUser?.Token;

        public override void Prepare(string parameter)
        {
            // Whatever the caller passes at navigation is stored unchanged.
            MonthlySubscriptionsUrl = parameter;
        }
    }
}
