/*
 * Wraps a support messenger: a registration flag, plus synchronous void calls to register, log
 * out, refresh attributes and open its screens.
 */
namespace MelriFen.Core.Services.Business.CustomerSupport
{
    public interface ICustomerSupportProvider
    {
        bool IsUserRegistered { get; }

        void RegisterUser();

		void OpenMessenger();

        void OpenHome();

        void LogoutUser();

        void OpenArticle(string articleId);

        void UpdateUserAttributes();

        void Initialize();
    }
}
